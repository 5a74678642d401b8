/*
 * Area-type contour construction object. It adds only its own type code, the matching IsKindOf
 * check and a visitor entry to the contour base class, and releases through that base on dispose.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Geometry;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
	
	public class AreaObject : ContourConstructionObject
	{
		
		public AreaObject() : base()
		{
		}
		
		[CLSCompliant(false)]
		internal unsafe AreaObject(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj)
		{
		}
		
		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kAreaObject;
		}
				
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			if (objType == FilerObject.eObjectType.kAreaObject)
			{
				return true;
			}
			return base.IsKindOf(objType);
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.visit_AreaObject(this);
		}

		/// <summary>
		/// The try block only returns, so the work is done by the finally block's call to
		/// base.Dispose(true).
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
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
