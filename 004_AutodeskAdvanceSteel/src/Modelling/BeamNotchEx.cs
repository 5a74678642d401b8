/*
 * Wraps a native extended beam notch as a subtype of BeamNotch. It reports kBeamNotchEx, lets
 * IsKindOf fall back through BeamNotch, sends visitors to visit_BeamNotchEx, and forwards disposal
 * to the base.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;

namespace Autodesk.AdvanceSteel.Modelling
{
	public class BeamNotchEx : BeamNotch
	{
		/// <summary>
		/// Explicit values fix kAroundNotch at 0 and kAroundBeam at 1.
		/// </summary>
		public enum eXRotation : int
		{
			kAroundNotch = 0,
			kAroundBeam = 1
		}

		public override FilerObject.eObjectType Type()
		{
			return FilerObject.eObjectType.kBeamNotchEx;
		}
		public override bool IsKindOf(FilerObject.eObjectType objType)
		{
			// A miss here is passed to BeamNotch, so IsKindOf(kBeamNotch) is true for this type as
			// well.
			if (objType == FilerObject.eObjectType.kBeamNotchEx)
				return true;
			else
				return base.IsKindOf(objType);
		}

		unsafe internal BeamNotchEx(ASObjectsAPI.FilerObject* pTrueObj)
			: base(pTrueObj)
		{}

		public override void Accept(IVisitor visitor)
		{
			visitor.visit_BeamNotchEx(this);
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
