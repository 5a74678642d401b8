/*
 * Wraps a native multi-contour beam notch as a FeatureObject subtype. It reports its type tag,
 * lets IsKindOf fall back to the base chain, dispatches visitors to visit_BeamMultiContourNotch,
 * and forwards disposal to the base.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;

namespace Autodesk.AdvanceSteel.Modelling
{
	public class BeamMultiContourNotch : FeatureObject
	{
		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kBeamMultiContourNotch;
		}
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			// A query for kBeamMultiContourNotch is answered here, and any other tag is passed up
			// to FeatureObject.
			if (objType == FilerObject.eObjectType.kBeamMultiContourNotch)
				return true;
			else
				return base.IsKindOf(objType);
		}

		unsafe internal BeamMultiContourNotch(ASObjectsAPI.FilerObject* pTrueObj)
			: base(pTrueObj)
		{}

		public override void Accept(IVisitor visitor)
		{
			visitor.visit_BeamMultiContourNotch(this);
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
