/*
 * Wraps a native orthogonal beam notch as a subtype of BeamNotch. It reports kBeamNotch2Ortho,
 * defers other tags to BeamNotch, dispatches visitors to visit_BeamNotch2Ortho, and forwards
 * disposal.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;

namespace Autodesk.AdvanceSteel.Modelling
{
	public class BeamNotch2Ortho : BeamNotch
	{
		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kBeamNotch2Ortho;
		}
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			// The chain runs through BeamNotch and then FeatureObject, so IsKindOf(kBeamNotch)
			// also returns true here.
			if (objType == FilerObject.eObjectType.kBeamNotch2Ortho)
				return true;
			else
				return base.IsKindOf(objType);
		}

		unsafe internal BeamNotch2Ortho(ASObjectsAPI.FilerObject* pTrueObj)
			: base(pTrueObj)
		{}

		public override void Accept(IVisitor visitor)
		{
			visitor.visit_BeamNotch2Ortho(this);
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
