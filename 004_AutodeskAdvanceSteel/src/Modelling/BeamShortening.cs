/*
 * Wraps a native beam shortening as a FeatureObject subtype. It reports kBeamShortening, defers
 * other kind checks to its base, dispatches visitors to visit_BeamShortening, and forwards
 * disposal.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;

namespace Autodesk.AdvanceSteel.Modelling
{
	public class BeamShortening : FeatureObject
	{
		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kBeamShortening;
		}
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			// Its own tag returns true, and any other tag is checked against the FeatureObject
			// chain.
			if (objType == FilerObject.eObjectType.kBeamShortening)
				return true;
			else
				return base.IsKindOf(objType);
		}

		unsafe internal BeamShortening(ASObjectsAPI.FilerObject* pTrueObj)
			: base(pTrueObj)
		{}

		public override void Accept(IVisitor visitor)
		{
			visitor.visit_BeamShortening(this);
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
