/*
 * Puts compound beams under Beam in the type chain, reporting kCompoundBeam and visiting through
 * visit_CompoundBeam.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;

namespace Autodesk.AdvanceSteel.Modelling
{
	/// <summary>
	/// A beam made of several profiles.
	/// </summary>
	public class CompoundBeam : Beam
	{
		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kCompoundBeam;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			if (objType == FilerObject.eObjectType.kCompoundBeam)
			{
				return true;
			}
			// A CompoundBeam therefore also matches kBeam, kMainAlias, kAtomicElem and
			// kActConstructionElem.
			return base.IsKindOf(objType);
		}

		[CLSCompliant(false)]
		protected unsafe CompoundBeam(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj)
		{
		}

		protected CompoundBeam()
		{
		}

		/// <summary>
		/// Calls visit_CompoundBeam alone, not visit_Beam.
		/// </summary>
		public override void Accept(IVisitor visitor)
		{
			visitor.visit_CompoundBeam(this);
		}
	}
}
