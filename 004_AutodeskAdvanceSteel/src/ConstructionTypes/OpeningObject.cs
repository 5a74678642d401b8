/*
 * Opening-type contour construction object. It reports kOpeningObject, answers IsKindOf for that
 * code and defers other codes to ContourConstructionObject, sends visitors to visit_OpeningObject,
 * and disposes through the base chain.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Geometry;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
	
	public class OpeningObject : ContourConstructionObject
	{
		
		public OpeningObject() : base()
		{
		}
		
		[CLSCompliant(false)]
		internal unsafe OpeningObject(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj)
		{
		}
		
		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kOpeningObject;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			if (objType == FilerObject.eObjectType.kOpeningObject)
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
			visitor.visit_OpeningObject(this);
		}

		/// <summary>
		/// The finally block makes sure that the base release runs after the empty Cleanup.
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
