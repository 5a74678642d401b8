/*
 * Wraps a native 2D vector held in m_pNative and forwards each arithmetic, comparison and measure
 * to a native routine. The mutators (SetToProduct, TransformBy, RotateBy, Mirror, SetToSum,
 * Negate, Normalize, Set) change this vector in place and return this, so calls can be chained.
 * The query methods return values and leave the vector unchanged. Each predicate without a
 * tolerance forwards to its tolerance overload with Tol.globalTol. The static kIdentity, kXAxis
 * and kYAxis properties build a new vector on each access.
 */
using System;

namespace Autodesk.AdvanceSteel.Geometry
{
	public partial class Vector2d : IDisposable
	{
		private unsafe AstGeomVector2d* m_pNative;

		private unsafe void DisposeManaged()
		{
			ReleaseNative();
		}

		/// <summary>
		/// New on every access, so a caller may mutate the result without affecting other users.
		/// </summary>
		public static Vector2d kIdentity => new Vector2d();

		/// <summary>
		/// For example, kXAxis.RotateBy(angle) rotates only the returned copy, because the property
		/// builds a new vector (1, 0) each time.
		/// </summary>
		public static Vector2d kXAxis => new Vector2d(1.0, 0.0);

		public static Vector2d kYAxis => new Vector2d(0.0, 1.0);

		/// <summary>
		/// Same reference, both null included, gives true; exactly one null gives false; otherwise
		/// the native aeu compares the two blocks.
		/// </summary>
		public static bool operator ==(Vector2d vThis, Vector2d vOther)
		{
			if (object.ReferenceEquals(vThis, vOther))
			{
				return true;
			}
			if (!object.ReferenceEquals(vThis, null) && !object.ReferenceEquals(vOther, null))
			{
				unsafe
				{
					return Module1.aeu(vThis.m_pNative, vOther.m_pNative);
				}
			}
			return false;
		}

		/// <summary>
		/// Same reference gives false and exactly one null gives true; otherwise the result comes
		/// from the native aet.
		/// </summary>
		public static bool operator !=(Vector2d vThis, Vector2d vOther)
		{
			if (object.ReferenceEquals(vThis, vOther))
			{
				return false;
			}
			if (!object.ReferenceEquals(vThis, null) && !object.ReferenceEquals(vOther, null))
			{
				unsafe
				{
					return Module1.aet(vThis.m_pNative, vOther.m_pNative);
				}
			}
			return true;
		}

		/// <summary>
		/// This overload and the matrix one both call the native aen, told apart by argument types:
		/// this one writes vec scaled by dScale into this vector.
		/// </summary>
		public unsafe Vector2d SetToProduct(Vector2d vec, double dScale)
		{
			Module1.aen(m_pNative, vec.m_pNative, dScale);
			GC.KeepAlive(this);
			return this;
		}

		/// <summary>
		/// Writes mat times vec into this vector; vec itself is only read.
		/// </summary>
		public unsafe Vector2d SetToProduct(Matrix2d mat, Vector2d vec)
		{
			Module1.aen(m_pNative, mat.Native, vec.m_pNative);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe Vector2d TransformBy(Matrix2d leftSide)
		{
			Module1.aer(m_pNative, leftSide.Native);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe Vector2d RotateBy(double dAngle)
		{
			Module1.aeq(m_pNative, dAngle);
			GC.KeepAlive(this);
			return this;
		}

		/// <summary>
		/// Passes vLine's native block, so a null vLine throws a NullReferenceException.
		/// </summary>
		public unsafe Vector2d Mirror(Vector2d vLine)
		{
			Module1.aep(m_pNative, vLine.m_pNative);
			GC.KeepAlive(this);
			return this;
		}

		public bool IsEqualTo(Vector2d vOther)
		{
			bool result = IsEqualTo(vOther, Tol.globalTol);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe bool IsEqualTo(Vector2d vOther, Tol tol)
		{
			bool result = Module1.aeo(m_pNative, vOther.m_pNative, tol.Native);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe Vector2d SetToSum(Vector2d vec1, Vector2d vec2)
		{
			Module1.aem(m_pNative, vec1.m_pNative, vec2.m_pNative);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe Vector2d Negate()
		{
			Module1.ael(m_pNative);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe double GetAngle()
		{
			double result = Module1.aej(m_pNative);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Always passes the flags true and false to the native routine; no overload lets a caller
		/// choose other values.
		/// </summary>
		public unsafe double GetAngleTo(Vector2d vec)
		{
			double result = Module1.aei(m_pNative, vec.m_pNative, true, false);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Returns the result of the tolerance overload and leaves this vector as it is; Normalize,
		/// by contrast, changes it in place.
		/// </summary>
		public Vector2d GetNormal()
		{
			Vector2d result = GetNormal(Tol.globalTol);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Uses Tol.globalTol.Native directly rather than calling Normalize(Tol), with the same
		/// effect.
		/// </summary>
		public unsafe Vector2d Normalize()
		{
			Module1.aeg(m_pNative, Tol.globalTol.Native);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe Vector2d Normalize(Tol tol)
		{
			Module1.aeg(m_pNative, tol.Native);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe double GetLength()
		{
			double result = Module1.aef(m_pNative);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Handy for comparing lengths without a square root; for (3, 4) it gives 25 where
		/// GetLength gives 5.
		/// </summary>
		public unsafe double GetLengthSqrd()
		{
			double result = Module1.aee(m_pNative);
			GC.KeepAlive(this);
			return result;
		}

		public bool IsUnitLength()
		{
			bool result = IsUnitLength(Tol.globalTol);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe bool IsUnitLength(Tol tol)
		{
			bool result = Module1.aed(m_pNative, tol.Native);
			GC.KeepAlive(this);
			return result;
		}

		public bool IsZeroLength()
		{
			bool result = IsZeroLength(Tol.globalTol);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe bool IsZeroLength(Tol tol)
		{
			bool result = Module1.aec(m_pNative, tol.Native);
			GC.KeepAlive(this);
			return result;
		}

		public bool IsParallelTo(Vector2d vec)
		{
			bool result = IsParallelTo(vec, Tol.globalTol);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe bool IsParallelTo(Vector2d vec, Tol tol)
		{
			bool result = Module1.aeb(m_pNative, vec.m_pNative, tol.Native);
			GC.KeepAlive(this);
			return result;
		}

		public bool IsCodirectionalTo(Vector2d vec)
		{
			bool result = IsCodirectionalTo(vec, Tol.globalTol);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe bool IsCodirectionalTo(Vector2d vec, Tol tol)
		{
			bool result = Module1.aea(m_pNative, vec.m_pNative, tol.Native);
			GC.KeepAlive(this);
			return result;
		}

		public bool IsPerpendicularTo(Vector2d vec)
		{
			bool result = IsPerpendicularTo(vec, Tol.globalTol);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe bool IsPerpendicularTo(Vector2d vec, Tol tol)
		{
			bool result = Module1.adz(m_pNative, vec.m_pNative, tol.Native);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Reads vec's native block directly, so a null vec throws before the native call.
		/// </summary>
		public unsafe double DotProduct(Vector2d vec)
		{
			double result = Module1.ady(m_pNative, vec.m_pNative);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Overwrites both components and returns this, for example new Vector2d().Set(3,
		/// 4).GetLength().
		/// </summary>
		public unsafe Vector2d Set(double x, double y)
		{
			Module1.adx(m_pNative, x, y);
			GC.KeepAlive(this);
			return this;
		}

		/// <summary>
		/// The setter keeps the owned pointer and passes the new value to Module1.up.
		/// </summary>
		public unsafe AstGeomVector2d* Native
		{
			get
			{
				return m_pNative;
			}
			set
			{
				Module1.up(m_pNative, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Both branches release the native block; the disposing path reaches ReleaseNative through
		/// DisposeManaged.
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
