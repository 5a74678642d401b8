/*
 * Wraps a native 2D line given by a point on it and a direction. The constructor allocates the
 * block and sets the direction's x to 1. Set redefines the line from two points or from a point
 * and a direction, and the properties read the point and the direction back. IsColinearTo compares
 * this line with another one by passing both native blocks and a tolerance.
 */
using System;

namespace Autodesk.AdvanceSteel.Geometry
{
	public class Line2d : Curve2d
	{
		public unsafe Line2d()
		{
			// Only the direction's x is written here, so before any Set the line's direction has
			// an x of 1.
			m_pNative = (AstGeomCurve2d*)GeomMath.Alloc(AstGeomCurve2d.Size);
			((AstGeomLine2d*)m_pNative)->direction.x = 1.0;
		}

		/// <summary>
		/// The base DisposeManaged is private, so this empty method is a separate one; the base
		/// one, which releases the block, still runs through base.Dispose(true).
		/// </summary>
		private unsafe void DisposeManaged()
		{
		}

		public unsafe Line2d Set(Point2d ptOnLine1, Point2d ptOnLine2)
		{
			Module1.xu((AstGeomLine2d*)m_pNative, ptOnLine1.Native, ptOnLine2.Native);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe Line2d Set(Point2d ptOnLine, Vector2d vDir)
		{
			Module1.xu((AstGeomLine2d*)m_pNative, ptOnLine.Native, vDir.Native);
			GC.KeepAlive(this);
			return this;
		}

		/// <summary>
		/// Reads other.m_pNative directly, so a null other throws a NullReferenceException.
		/// </summary>
		public unsafe bool IsColinearTo(Line2d other, Tol tol)
		{
			bool result = Module1.xt((AstGeomLine2d*)m_pNative, (AstGeomLine2d*)other.m_pNative, tol.Native);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe Point2d PointOnLine
		{
			get
			{
				Point2d result = new Point2d(Module1.xr((AstGeomLine2d*)m_pNative));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe Vector2d Direction
		{
			get
			{
				Vector2d result = new Vector2d(Module1.xq((AstGeomLine2d*)m_pNative));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe AstGeomLine2d* Native
		{
			get
			{
				return (AstGeomLine2d*)m_pNative;
			}
			set
			{
				Module1.xs((AstGeomLine2d*)m_pNative, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The finally makes base.Dispose(true) run even though the try returns.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeManaged();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
	}
}
