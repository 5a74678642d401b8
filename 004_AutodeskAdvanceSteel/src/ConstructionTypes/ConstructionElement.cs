/*
 * Construction element layer of the wrapper hierarchy, sitting directly on FilerObject. It defines
 * the approval status enum, reports kConstructionElem, and adds a parameterless
 * AdjustGeometryToWorkingPlanes that forwards to its bool overload. Its Dispose chains to
 * FilerObject so that the native pointer is released there.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Geometry;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
	
	public partial class ConstructionElement : FilerObject
	{
		
		public enum eApprovalStatus
		{
			kNotSet = 0,
			kRevised,
			kComment,
			kApproved,
			kRejected
		};

		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kConstructionElem;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			if (objType == FilerObject.eObjectType.kConstructionElem)
			{
				return true;
			}
			return base.IsKindOf(objType);
		}
		


		[CLSCompliant(false)]
		protected unsafe ConstructionElement(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj)
		{
		}

		protected ConstructionElement()
		{
		}

		private void Cleanup()
		{
		}
		
		/// <summary>
		/// Calls the bool overload with true and returns its int result unchanged.
		/// </summary>
		public int AdjustGeometryToWorkingPlanes()
		{
			return this.AdjustGeometryToWorkingPlanes(true);
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.visit_ConstructionElement(this);
		}

		/// <summary>
		/// Cleanup does nothing; the finally block makes sure base.Dispose(true) still runs.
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
