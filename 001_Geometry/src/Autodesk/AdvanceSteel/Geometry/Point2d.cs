/*
 * Wraps a native 2D point held in m_pNative. The equality operators settle reference and null
 * cases first and only then compare the two native blocks. The mutators (Set, SetToSum,
 * SetToProduct, TransformBy, RotateBy, ScaleBy) change this point in place and return this, so
 * calls can be chained. The overloads without a tolerance use Tol.globalTol, and the rotate and
 * scale overloads without a pivot use a new default-constructed point.
 */
using System;

namespace Autodesk.AdvanceSteel.Geometry
{
	public partial class Point2d : IDisposable
	{
		private unsafe AstGeomPoint2d* m_pNative;

		private unsafe void DisposeManaged()
		{
			ReleaseNative();
		}

		/// <summary>
		/// Same reference, both null included, gives true; exactly one null gives false; only two
		/// distinct non-null points reach the native compare.
		/// </summary>
		public static bool operator ==(Point2d ptThis, Point2d ptOther)
		{
			if (object.ReferenceEquals(ptThis, ptOther))
			{
				return true;
			}
			if (!object.ReferenceEquals(ptThis, null) && !object.ReferenceEquals(ptOther, null))
			{
				unsafe
				{
					return Module1.acd(ptThis.m_pNative, ptOther.m_pNative);
				}
			}
			return false;
		}

		/// <summary>
		/// Mirrors == case by case: same reference gives false, exactly one null gives true,
		/// otherwise the native routine decides.
		/// </summary>
		public static bool operator !=(Point2d ptThis, Point2d ptOther)
		{
			if (object.ReferenceEquals(ptThis, ptOther))
			{
				return false;
			}
			if (!object.ReferenceEquals(ptThis, null) && !object.ReferenceEquals(ptOther, null))
			{
				unsafe
				{
					return Module1.acc(ptThis.m_pNative, ptOther.m_pNative);
				}
			}
			return true;
		}

		/// <summary>
		/// Reads ptOther.m_pNative directly, so a null argument throws before the native call.
		/// </summary>
		public unsafe double DistanceTo(Point2d ptOther)
		{
			double result = Module1.aca(m_pNative, ptOther.m_pNative);
			GC.KeepAlive(this);
			return result;
		}

		public bool IsEqualTo(Point2d ptOther)
		{
			bool result = IsEqualTo(ptOther, Tol.globalTol);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe bool IsEqualTo(Point2d ptOther, Tol tol)
		{
			bool result = Module1.abz(m_pNative, ptOther.m_pNative, tol.Native);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe Point2d Set(double x, double y)
		{
			Module1.aby(m_pNative, x, y);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe Point2d SetToSum(Point2d pnt, Vector2d vec)
		{
			Module1.acm(m_pNative, pnt.m_pNative, vec.Native);
			GC.KeepAlive(this);
			return this;
		}

		/// <summary>
		/// Writes the product of mat and pnt into this point. pnt itself is only read.
		/// </summary>
		public unsafe Point2d SetToProduct(Matrix2d mat, Point2d pnt)
		{
			Module1.acl(m_pNative, mat.Native, pnt.m_pNative);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe Point2d TransformBy(Matrix2d matLeftSide)
		{
			Module1.ack(m_pNative, matLeftSide.Native);
			GC.KeepAlive(this);
			return this;
		}

		/// <summary>
		/// The pivot is a new Point2d(), the same construction that kOrigin uses.
		/// </summary>
		public unsafe Point2d RotateBy(double angle)
		{
			Point2d ptOrigin = new Point2d();
			Module1.acj(m_pNative, angle, ptOrigin.m_pNative);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe Point2d RotateBy(double angle, Point2d ptWrt)
		{
			Module1.acj(m_pNative, angle, ptWrt.m_pNative);
			GC.KeepAlive(this);
			return this;
		}

		/// <summary>
		/// Scales about a new default-constructed point, built the same way as kOrigin. For
		/// example, factor 2 applied to a point with that pivot calls aci(this, 2, origin).
		/// </summary>
		public unsafe Point2d ScaleBy(double scaleFactor)
		{
			Point2d ptOrigin = new Point2d();
			Module1.aci(m_pNative, scaleFactor, ptOrigin.m_pNative);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe Point2d ScaleBy(double scaleFactor, Point2d ptWrt)
		{
			Module1.aci(m_pNative, scaleFactor, ptWrt.m_pNative);
			GC.KeepAlive(this);
			return this;
		}

		/// <summary>
		/// Builds a new point on each access, so changing one returned instance never affects later
		/// reads.
		/// </summary>
		public static Point2d kOrigin => new Point2d();

		/// <summary>
		/// The setter keeps the owned pointer and passes the new value to Module1.uq.
		/// </summary>
		public unsafe AstGeomPoint2d* Native
		{
			get
			{
				return m_pNative;
			}
			set
			{
				Module1.uq(m_pNative, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Both branches end in ReleaseNative; the disposing branch goes through DisposeManaged.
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
	}
}
