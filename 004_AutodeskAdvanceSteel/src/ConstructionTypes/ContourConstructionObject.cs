/*
 * Contour construction object, the common base of AreaObject and OpeningObject in this document.
 * It reports kContourConstructionObject, sends visitors to visit_ContourConstructionObject, and
 * disposes through ActiveConstructionConnectionObject and on up the chain.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Geometry;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
	
	public class ContourConstructionObject : ActiveConstructionConnectionObject
	{
		public ContourConstructionObject()
		{
		}
		
		[CLSCompliant(false)]
		internal unsafe ContourConstructionObject(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj)
		{
		}
		
		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kContourConstructionObject;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			if (objType == FilerObject.eObjectType.kContourConstructionObject)
			{
				return true;
			}
			return base.IsKindOf(objType);
		}

		private void Cleanup()
		{
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.visit_ContourConstructionObject(this);
		}

		/// <summary>
		/// Runs the empty Cleanup, then base.Dispose(true) from the finally block.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.Cleanup();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
	}
}
