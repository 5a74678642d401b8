/*
 * Wraps a native 2D circular arc that lives in a block allocated by the constructor and owned
 * through the inherited m_pNative pointer. The arc starts out marked bad. One of the Set overloads
 * then defines it by start point, end point and bulge, by three points, or by center, radius and
 * two angles. The read-only properties fetch center, radius, angles, direction and type back from
 * that block. Every native call is followed by GC.KeepAlive(this), so the wrapper stays reachable
 * until the call that uses its block has returned. Set returns this, so a definition can be
 * chained straight into a property read.
 */
using System;

namespace Autodesk.AdvanceSteel.Geometry
{
	public class CircArc2d : Curve2d
	{
		/// <summary>
		/// A bad arc until one of the Set overloads defines it.
		/// </summary>
		public unsafe CircArc2d()
		{
			// The block is sized by the base curve layout and then cast to the arc layout, so the
			// arc data has to fit inside AstGeomCurve2d.Size bytes.
			m_pNative = (AstGeomCurve2d*)GeomMath.Alloc(AstGeomCurve2d.Size);
			GeomMath.SetBadArc((AstGeomCircArc2d*)m_pNative);
		}

		/// <summary>
		/// Type casts the native arcType straight to this enum, so these members must keep the same
		/// order as the native values.
		/// </summary>
		public enum ArcType
		{
			FullCircle,
			SimpleArc,
			BadArc
		}

		/// <summary>
		/// Passes true for the bulge flag, which makes it the same as calling the four-argument
		/// overload with bBulgeFlag set to true.
		/// </summary>
		public CircArc2d Set(Point2d ptStart, Point2d ptEnd, double dBulge)
		{
			unsafe
			{
				Module1.px((AstGeomCircArc2d*)m_pNative, ptStart.Native, ptEnd.Native, dBulge, true);
			}
			GC.KeepAlive(this);
			return this;
		}

		public CircArc2d Set(Point2d ptStart, Point2d ptEnd, double dBulge, bool bBulgeFlag)
		{
			unsafe
			{
				Module1.px((AstGeomCircArc2d*)m_pNative, ptStart.Native, ptEnd.Native, dBulge, bBulgeFlag);
			}
			GC.KeepAlive(this);
			return this;
		}

		/// <summary>
		/// The points go to the native routine in the order start, point on the arc, end, and that
		/// order fixes which way the arc runs.
		/// </summary>
		public CircArc2d Set(Point2d ptStart, Point2d ptOnArc, Point2d ptEnd)
		{
			unsafe
			{
				Module1.px((AstGeomCircArc2d*)m_pNative, ptStart.Native, ptOnArc.Native, ptEnd.Native);
			}
			GC.KeepAlive(this);
			return this;
		}

		/// <summary>
		/// Uses Vector2d.kXAxis as the reference vector and false for the clockwise flag. It equals
		/// the six-argument overload called with those two values.
		/// </summary>
		public unsafe CircArc2d Set(Point2d ptCenter, double dRadius, double dAng1, double dAng2)
		{
			Module1.px((AstGeomCircArc2d*)m_pNative, ptCenter.Native, dRadius, dAng1, dAng2, Vector2d.kXAxis.Native, false);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe CircArc2d Set(Point2d ptCenter, double dRadius, double dAng1, double dAng2, Vector2d vReference)
		{
			Module1.px((AstGeomCircArc2d*)m_pNative, ptCenter.Native, dRadius, dAng1, dAng2, vReference.Native, false);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe CircArc2d Set(Point2d ptCenter, double dRadius, double dAng1, double dAng2, Vector2d vReference, bool bIsClockWise)
		{
			Module1.px((AstGeomCircArc2d*)m_pNative, ptCenter.Native, dRadius, dAng1, dAng2, vReference.Native, bIsClockWise);
			GC.KeepAlive(this);
			return this;
		}

		/// <summary>
		/// Each read builds a new Point2d from the native result, so changing the returned point
		/// does not move the arc.
		/// </summary>
		public unsafe Point2d Center
		{
			get
			{
				Point2d result = new Point2d(Module1.ql((AstGeomCircArc2d*)m_pNative));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe double Radius
		{
			get
			{
				double result = Module1.qk((AstGeomCircArc2d*)m_pNative);
				GC.KeepAlive(this);
				return result;
			}
			// Only the radius is handed to the native routine; the other values of the arc are not
			// touched here.
			set
			{
				Module1.qj((AstGeomCircArc2d*)m_pNative, value);
				GC.KeepAlive(this);
			}
		}

		public unsafe double StartAngle
		{
			get
			{
				double result = Module1.qi((AstGeomCircArc2d*)m_pNative);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe double EndAngle
		{
			get
			{
				double result = Module1.qh((AstGeomCircArc2d*)m_pNative);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe double IncludedAngle
		{
			get
			{
				double result = Module1.pz((AstGeomCircArc2d*)m_pNative);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe bool IsClockWise
		{
			get
			{
				bool result = Module1.qg((AstGeomCircArc2d*)m_pNative);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe Vector2d StartVector
		{
			get
			{
				Vector2d result = new Vector2d(Module1.qc((AstGeomCircArc2d*)m_pNative));
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Cast by value, so a native value outside the three members would give an unnamed
		/// ArcType.
		/// </summary>
		public unsafe ArcType Type
		{
			get
			{
				AstGeomCircArc2d.arcType result = Module1.py((AstGeomCircArc2d*)m_pNative);
				GC.KeepAlive(this);
				return (ArcType)result;
			}
		}

		/// <summary>
		/// The setter keeps m_pNative and passes both pointers to Module1.pw, so this wrapper goes
		/// on owning the same block after a set.
		/// </summary>
		public unsafe AstGeomCircArc2d* Native
		{
			get
			{
				return (AstGeomCircArc2d*)m_pNative;
			}
			set
			{
				Module1.pw((AstGeomCircArc2d*)m_pNative, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// When disposing, the try returns at once but the finally still calls base.Dispose(true).
		/// Both paths therefore end in the base class, which releases the native block.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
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
