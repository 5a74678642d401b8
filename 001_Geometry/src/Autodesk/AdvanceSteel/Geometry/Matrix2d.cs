namespace Autodesk.AdvanceSteel.Geometry
{
	/// <summary>
	/// An affine transform of the plane: x' = m00 x + m01 y + m02, y' = m10 x + m11 y + m12.
	/// </summary>
	public class Matrix2d
	{
		private unsafe AstGeomMatrix2d* m_pNative;

		public unsafe Matrix2d(double m00, double m01, double m02, double m10, double m11, double m12)
		{
			m_pNative = (AstGeomMatrix2d*)GeomMath.Alloc(sizeof(AstGeomMatrix2d));
			*m_pNative = new AstGeomMatrix2d { m00 = m00, m01 = m01, m02 = m02, m10 = m10, m11 = m11, m12 = m12 };
		}

		unsafe ~Matrix2d()
		{
			GeomMath.Free(m_pNative);
		}

		public unsafe AstGeomMatrix2d* Native => m_pNative;
	}
}
