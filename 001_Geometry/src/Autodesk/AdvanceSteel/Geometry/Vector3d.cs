namespace Autodesk.AdvanceSteel.Geometry
{
	public class Vector3d
	{
		private unsafe AstGeomVector3d* m_pNative;

		public unsafe Vector3d(double x, double y, double z)
		{
			m_pNative = GeomMath.NewVector(x, y, z);
		}

		/// <summary>
		/// Takes over the native vector, which the new object releases.
		/// </summary>
		public unsafe Vector3d(AstGeomVector3d* native)
		{
			m_pNative = native;
		}

		unsafe ~Vector3d()
		{
			GeomMath.Free(m_pNative);
		}

		public unsafe AstGeomVector3d* Native => m_pNative;

		public unsafe double X => m_pNative->x;

		public unsafe double Y => m_pNative->y;

		public unsafe double Z => m_pNative->z;
	}
}
