/*
 * Wraps the active construction connection object type. It reports its own eObjectType and answers
 * IsKindOf for that value, passing any other value up the chain. It routes visitors to their
 * specific visit method, and its Dispose always forwards to the base class.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Geometry;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
	
	public class ActiveConstructionConnectionObject : PassiveConstructionObject
	{
		public ActiveConstructionConnectionObject()
		{
		}
		
		[CLSCompliant(false)]
		internal unsafe ActiveConstructionConnectionObject(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj)
		{
		}
		
		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kActiveConstructionConnectionObject;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			if (objType == FilerObject.eObjectType.kActiveConstructionConnectionObject)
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
			visitor.visit_ActiveConstructionConnectionObject(this);
		}

		/// <summary>
		/// The finally block runs base.Dispose(true) even though the try block returns, so the base
		/// release is not skipped.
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
