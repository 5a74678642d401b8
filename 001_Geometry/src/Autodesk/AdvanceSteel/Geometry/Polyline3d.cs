namespace Autodesk.AdvanceSteel.Geometry
{
	public class Polyline3d
	{
		private unsafe AstGeomPolyline3d* m_pNative;

		public unsafe Polyline3d(Point3d[] vertices)
		{
			m_pNative = (AstGeomPolyline3d*)GeomMath.Alloc(sizeof(AstGeomPolyline3d));
			m_pNative->count = vertices.Length;
			m_pNative->vertices = (AstGeomPoint3d*)GeomMath.Alloc(sizeof(AstGeomPoint3d) * vertices.Length);
			for (int i = 0; i < vertices.Length; i++)
			{
				m_pNative->vertices[i] = *vertices[i].Native;
			}
		}

		unsafe ~Polyline3d()
		{
			GeomMath.Free(m_pNative->vertices);
			GeomMath.Free(m_pNative);
		}

		public unsafe AstGeomPolyline3d* Native => m_pNative;

		/// <summary>
		/// Copies of the vertices, in order.
		/// </summary>
		public unsafe Point3d[] Vertices
		{
			get
			{
				Point3d[] vertices = new Point3d[m_pNative->count];
				for (int i = 0; i < vertices.Length; i++)
				{
					vertices[i] = new Point3d(m_pNative->vertices[i].x, m_pNative->vertices[i].y, m_pNative->vertices[i].z);
				}
				return vertices;
			}
		}
	}
}
