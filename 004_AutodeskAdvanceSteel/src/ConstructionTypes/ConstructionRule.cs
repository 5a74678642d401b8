/*
 * Rule wrapper derived straight from FilerObject, skipping ConstructionElement. It reports
 * kConstructionRule, answers IsKindOf for that code and for FilerObject's codes, and chains
 * disposal to FilerObject.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
	
	public class ConstructionRule : FilerObject
	{
		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kConstructionRule;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			if (objType == FilerObject.eObjectType.kConstructionRule)
			{
				return true;
			}
			return base.IsKindOf(objType);
		}

		[CLSCompliant(false)]
		protected unsafe ConstructionRule(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj)
		{
		}

		protected ConstructionRule()
		{
		}

		private void Cleanup()
		{
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.visit_ConstructionRule(this);
		}

		/// <summary>
		/// Cleanup is empty; the finally block still releases the pointer through FilerObject.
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
