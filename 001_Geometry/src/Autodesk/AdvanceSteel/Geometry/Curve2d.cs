/*
 * Abstract base for 2D curves that holds the pointer to a native curve block and releases it when
 * disposed. Subclass constructors allocate the block into m_pNative. The overloads without a
 * tolerance forward to their tolerance overloads with Tol.globalTol. Dispose follows the usual
 * pattern: Dispose() calls Dispose(true) and then suppresses finalization, and both branches of
 * Dispose(bool) end in ReleaseNative.
 */
using System;

namespace Autodesk.AdvanceSteel.Geometry
{
	public abstract partial class Curve2d : IDisposable
	{
		/// <summary>
		/// The protected constructor leaves this null, so each subclass constructor has to assign
		/// it before any native call.
		/// </summary>
		protected unsafe AstGeomCurve2d* m_pNative;

		protected Curve2d()
		{
		}

		private unsafe void DisposeManaged()
		{
			ReleaseNative();
		}

		/// <summary>
		/// Forwards with Tol.globalTol, so a change to that shared tolerance changes the result of
		/// every such call.
		/// </summary>
		public double DistanceTo(Curve2d crvTo)
		{
			double result = DistanceTo(crvTo, Tol.globalTol);
			GC.KeepAlive(this);
			return result;
		}

		public double DistanceTo(Point2d ptTo)
		{
			double result = DistanceTo(ptTo, Tol.globalTol);
			GC.KeepAlive(this);
			return result;
		}

		public Point2d GetClosestPointTo(Curve2d crvTo, out Point2d ptOnOtherCrv)
		{
			Point2d result = GetClosestPointTo(crvTo, out ptOnOtherCrv, Tol.globalTol);
			GC.KeepAlive(this);
			return result;
		}

		public double GetParamOf(Point2d ptOf)
		{
			double result = GetParamOf(ptOf, Tol.globalTol);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// The setter does not swap the pointer; it passes the new value to Module1.sd along with
		/// the owned block.
		/// </summary>
		public unsafe AstGeomCurve2d* Native
		{
			get
			{
				return m_pNative;
			}
			set
			{
				Module1.sd(m_pNative, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// With disposing true it goes through DisposeManaged, which only calls ReleaseNative;
		/// otherwise it calls ReleaseNative directly.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				DisposeManaged();
				return;
			}
			ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		public enum EntityType
		{
			Line,
			LineSeg,
			CircArc,
			EllipArc,
			Ray,
			CompCurve,
			Unknown
		}

		public enum ExtType
		{
			Fillet,
			Chamfer,
			Extend
		}
	}
}
