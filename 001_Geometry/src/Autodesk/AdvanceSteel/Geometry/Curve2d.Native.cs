namespace Autodesk.AdvanceSteel.Geometry
{
	public abstract partial class Curve2d
	{
		~Curve2d()
		{
			Dispose(false);
		}

		public unsafe double DistanceTo(Curve2d crvTo, Tol tol)
		{
			GeomMath.ClosestPair(m_pNative, crvTo.m_pNative, tol.Native, out AstGeomPoint2d onThis, out AstGeomPoint2d onOther);
			return GeomMath.Distance(onThis, onOther);
		}

		public unsafe double DistanceTo(Point2d ptTo, Tol tol)
		{
			return GeomMath.Distance(GeomMath.ClosestPointOn(m_pNative, *ptTo.Native), *ptTo.Native);
		}

		/// <summary>
		/// The point of this curve nearest to crvTo; ptOnOtherCrv is its partner on crvTo.
		/// </summary>
		public unsafe Point2d GetClosestPointTo(Curve2d crvTo, out Point2d ptOnOtherCrv, Tol tol)
		{
			GeomMath.ClosestPair(m_pNative, crvTo.m_pNative, tol.Native, out AstGeomPoint2d onThis, out AstGeomPoint2d onOther);
			ptOnOtherCrv = new Point2d(GeomMath.NewPoint(onOther.x, onOther.y));
			return new Point2d(GeomMath.NewPoint(onThis.x, onThis.y));
		}

		public unsafe double GetParamOf(Point2d ptOf, Tol tol)
		{
			return GeomMath.ParamOf(m_pNative, *ptOf.Native, tol.Native);
		}

		private unsafe void ReleaseNative()
		{
			GeomMath.Free(m_pNative);
			m_pNative = null;
		}
	}
}
