namespace Autodesk.AdvanceSteel.Geometry
{
	/// <summary>
	/// The tolerances of the kernel's comparisons: of two points' distance, and of vectors.
	/// </summary>
	public class Tol
	{
		private AstGeomTol m_native;

		public Tol(double equalPoint, double equalVector)
		{
			m_native.equalPoint = equalPoint;
			m_native.equalVector = equalVector;
		}

		public static Tol globalTol => new Tol(GeomMath.DefaultTol.equalPoint, GeomMath.DefaultTol.equalVector);

		public AstGeomTol Native => m_native;
	}
}
