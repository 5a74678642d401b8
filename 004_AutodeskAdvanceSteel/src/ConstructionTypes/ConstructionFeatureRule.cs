/*
 * Feature rule subtype of ConstructionRule that reports kConstructionFeatureRule and sends
 * visitors to visit_ConstructionFeatureRule. It has nothing of its own to release, so disposal is
 * passed straight to the base class.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
	
	public class ConstructionFeatureRule : ConstructionRule
	{
		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kConstructionFeatureRule;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			if (objType == FilerObject.eObjectType.kConstructionFeatureRule)
			{
				return true;
			}
			return base.IsKindOf(objType);
		}

		/// <summary>
		/// Public, unlike the protected pointer constructor of ConstructionRule, so callers outside
		/// the hierarchy can wrap a native pointer directly.
		/// </summary>
		[CLSCompliant(false)]
		public unsafe ConstructionFeatureRule(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj)
		{
		}

		public ConstructionFeatureRule()
		{
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.visit_ConstructionFeatureRule(this);
		}

		/// <summary>
		/// The try block only returns; the finally block passes disposal on to ConstructionRule.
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
