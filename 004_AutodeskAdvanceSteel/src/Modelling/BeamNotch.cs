/*
 * Wraps a native beam notch as a FeatureObject subtype and serves as the base of BeamNotch2Ortho
 * and BeamNotchEx. It reports kBeamNotch, defers other kind checks to its base, and routes
 * visitors and disposal in the same way.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;

namespace Autodesk.AdvanceSteel.Modelling
{
	public class BeamNotch : FeatureObject
	{
		public enum eBeamNotchCornerType : int
		{
			/// <summary>
			/// Only kStraight is numbered explicitly, so kRound is 1 and kBoringOut is 2, and
			/// inserting a member would shift the later values.
			/// </summary>
			kStraight = 0,
			kRound,
			kBoringOut
		}

		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kBeamNotch;
		}
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			if (objType == FilerObject.eObjectType.kBeamNotch)
				return true;
			else
				return base.IsKindOf(objType);
		}

		unsafe internal BeamNotch(ASObjectsAPI.FilerObject* pTrueObj)
			: base(pTrueObj)
		{}

		/// <summary>
		/// This constructor passes no native pointer to the base, unlike the pointer overload
		/// above.
		/// </summary>
		internal BeamNotch()
		{}

		public override void Accept(IVisitor visitor)
		{
			visitor.visit_BeamNotch(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{ }
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
	}
}
