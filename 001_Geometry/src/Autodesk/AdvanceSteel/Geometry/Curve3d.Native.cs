namespace Autodesk.AdvanceSteel.Geometry
{
	public abstract partial class Curve3d
	{
		~Curve3d()
		{
			Dispose(false);
		}

		private unsafe void ReleaseNative()
		{
			GeomMath.Free(m_pNative);
			m_pNative = null;
		}
	}
}
