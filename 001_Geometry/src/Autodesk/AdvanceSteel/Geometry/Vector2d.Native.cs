namespace Autodesk.AdvanceSteel.Geometry
{
	public partial class Vector2d
	{
		public unsafe Vector2d()
		{
			m_pNative = GeomMath.NewVector(0.0, 0.0);
		}

		public unsafe Vector2d(double x, double y)
		{
			m_pNative = GeomMath.NewVector(x, y);
		}

		/// <summary>
		/// Takes over the native vector, which the new object releases.
		/// </summary>
		public unsafe Vector2d(AstGeomVector2d* native)
		{
			m_pNative = native;
		}

		~Vector2d()
		{
			Dispose(false);
		}

		public unsafe double X => m_pNative->x;

		public unsafe double Y => m_pNative->y;

		/// <summary>
		/// A new unit vector along this one; this one is left as it is.
		/// </summary>
		public unsafe Vector2d GetNormal(Tol tol)
		{
			return new Vector2d(m_pNative->x, m_pNative->y).Normalize(tol);
		}

		private unsafe void ReleaseNative()
		{
			GeomMath.Free(m_pNative);
			m_pNative = null;
		}
	}
}
