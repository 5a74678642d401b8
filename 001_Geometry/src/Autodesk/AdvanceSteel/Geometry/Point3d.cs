namespace Autodesk.AdvanceSteel.Geometry
{
	public class Point3d
	{
		private unsafe AstGeomPoint3d* m_pNative;

		public unsafe Point3d(double x, double y, double z)
		{
			m_pNative = GeomMath.NewPoint(x, y, z);
		}

		/// <summary>
		/// Takes over the native point, which the new object releases.
		/// </summary>
		public unsafe Point3d(AstGeomPoint3d* native)
		{
			m_pNative = native;
		}

		unsafe ~Point3d()
		{
			GeomMath.Free(m_pNative);
		}

		public unsafe AstGeomPoint3d* Native => m_pNative;

		public unsafe double X => m_pNative->x;

		public unsafe double Y => m_pNative->y;

		public unsafe double Z => m_pNative->z;
	}
}
