/*
 * Wraps a native beam feature-edge object as a FeatureObject subtype. It reports kBeamFeatEdge,
 * extends IsKindOf so that ancestor tags also match, sends visitors to visit_BeamFeatEdge, and
 * passes disposal to the base.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;

namespace Autodesk.AdvanceSteel.Modelling
{
	public class BeamFeatEdge : FeatureObject
	{
		/// <summary>
		/// Each status has an explicit int value from 0 to 3, so reordering the members keeps their
		/// numbers.
		/// </summary>
		public enum eBeamFeatEdgeStatus : int
		{
			kAlongBeamSystemline = 0,
			kBeamEndFeature = 1,
			kOnOtherFeature = 2,
			kBadFeature = 3
		}

		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kBeamFeatEdge;
		}
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			// Its own tag is checked first, and any other tag falls through to FeatureObject's
			// chain.
			if (objType == FilerObject.eObjectType.kBeamFeatEdge)
				return true;
			else
				return base.IsKindOf(objType);
		}

		unsafe internal BeamFeatEdge(ASObjectsAPI.FilerObject* pTrueObj)
			: base(pTrueObj)
		{}

		public override void Accept(IVisitor visitor)
		{
			visitor.visit_BeamFeatEdge(this);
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
