/*
 * Passive construction object wrapper under ConstructionElement. It adds lookup of a driving
 * passive object: it asks the base class first and, when the base class finds none, asks the
 * native object for a pointer and wraps it. HasDrivingPassiveConstructionObject relies on that
 * lookup, so both properties agree.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Geometry;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
	
	public class PassiveConstructionObject : ConstructionElement
	{
		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kPassiveConstructionObject;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			if (objType == FilerObject.eObjectType.kPassiveConstructionObject)
			{
				return true;
			}
			return base.IsKindOf(objType);
		}
		
		[CLSCompliant(false)]
		protected unsafe PassiveConstructionObject(ASObjectsAPI.FilerObject* pFilerObj) : base(pFilerObj)
		{
		}

		protected PassiveConstructionObject()
		{
		}

		private void Cleanup()
		{
		}
		
		/// <summary>
		/// If the base reports false, this getter falls back to testing the result of
		/// DrivingPassiveConstructionObject, which may involve a native lookup.
		/// </summary>
		public override bool HasDrivingPassiveConstructionObject
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = base.HasDrivingPassiveConstructionObject;
				if (!result)
				{
					// The overloaded == with a null operand reduces to a reference check.
					result = !(this.DrivingPassiveConstructionObject == null);
				}
				GC.KeepAlive(this);
				return result;
			}
		}
		
		/// <summary>
		/// Lookup order is the base property first, then the native object only when m_pFilerObject
		/// is non-null; it returns null when both find nothing.
		/// </summary>
		public override unsafe PassiveConstructionObject DrivingPassiveConstructionObject
		{
			get
			{
				PassiveConstructionObject passiveConstructionObject = base.DrivingPassiveConstructionObject;
				if (passiveConstructionObject == null)
				{
					ASObjectsAPI.PassiveConstructionObject* ptr;
					ASObjectsAPI.FilerObject* pFilerObject = this.m_pFilerObject;
					if (pFilerObject != null)
					{
						// The native pointer is passed on as the passive type that Module1.fjn
						// expects.
						ptr = Module1.fjn((ASObjectsAPI.PassiveConstructionObject*)pFilerObject);
						if (ptr != null)
						{
							// The explicit cast throws InvalidCastException if GetFilerObject
							// returns a wrapper that is not a PassiveConstructionObject.
							passiveConstructionObject = (PassiveConstructionObject)FilerObject.GetFilerObject((ASObjectsAPI.FilerObject*)ptr);
						}
					}
				}
				GC.KeepAlive(this);
				return passiveConstructionObject;
			}
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.visit_PassiveConstructionObject(this);
		}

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
