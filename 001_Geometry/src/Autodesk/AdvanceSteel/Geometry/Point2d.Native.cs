namespace Autodesk.AdvanceSteel.Geometry
{
	public partial class Point2d
	{
		public unsafe Point2d()
		{
			m_pNative = GeomMath.NewPoint(0.0, 0.0);
		}

		/// <summary>
		/// Takes over the native point, which the new object releases.
		/// </summary>
		public unsafe Point2d(AstGeomPoint2d* native)
		{
			m_pNative = native;
		}

		~Point2d()
		{
			Dispose(false);
		}

		public unsafe double X => m_pNative->x;

		public unsafe double Y => m_pNative->y;

		private unsafe void ReleaseNative()
		{
			GeomMath.Free(m_pNative);
			m_pNative = null;
		}
	}
}
