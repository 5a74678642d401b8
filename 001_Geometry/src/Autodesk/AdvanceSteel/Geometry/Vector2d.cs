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
		/// Like kXAxis and kYAxis, each access builds a new instance, so mutating the result is
		/// local.
		/// </summary>
		public static Vector2d kIdentity => new Vector2d();

		public static Vector2d kXAxis => new Vector2d(1.0, 0.0);

		public static Vector2d kYAxis => new Vector2d(0.0, 1.0);

		/// <summary>
		/// Reference-equal or both-null vectors are equal; exactly one null is unequal.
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
					AstGeomVector2d* native = (AstGeomVector2d*)(void*)vThis.m_pNative;
					AstGeomVector2d* native2 = (AstGeomVector2d*)(void*)vOther.m_pNative;
					return Module1.aeu(native, native2);
				}
			}
			return false;
		}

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
					AstGeomVector2d* native = (AstGeomVector2d*)(void*)vThis.m_pNative;
					AstGeomVector2d* native2 = (AstGeomVector2d*)(void*)vOther.m_pNative;
					return Module1.aet(native, native2);
				}
			}
			return true;
		}

		public unsafe Vector2d SetToProduct(Vector2d vec, double dScale)
		{
			AstGeomVector2d* native = (AstGeomVector2d*)(void*)vec.m_pNative;
			AstGeomVector2d* native2 = (AstGeomVector2d*)m_pNative;
			Module1.aen(native2, native, dScale);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe Vector2d SetToProduct(Matrix2d mat, Vector2d vec)
		{
			AstGeomVector2d* native = (AstGeomVector2d*)(void*)vec.m_pNative;
			AstGeomMatrix2d* native2 = (AstGeomMatrix2d*)mat.Native;
			AstGeomVector2d* native3 = (AstGeomVector2d*)m_pNative;
			// Same kernel entry as the scalar overload, selected by the matrix argument type,
			// computing mat * vec into this vector.
			Module1.aen(native3, native2, native);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe Vector2d TransformBy(Matrix2d leftSide)
		{
			AstGeomVector2d* native = (AstGeomVector2d*)m_pNative;
			AstGeomMatrix2d* native2 = (AstGeomMatrix2d*)leftSide.Native;
			Module1.aer(native, native2);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe Vector2d RotateBy(double dAngle)
		{
			AstGeomVector2d* native = (AstGeomVector2d*)m_pNative;
			Module1.aeq(native, dAngle);
			GC.KeepAlive(this);
			return this;
		}

		/// <summary>
		/// vLine is the line of reflection; this vector is changed in place and returned for
		/// chaining.
		/// </summary>
		public unsafe Vector2d Mirror(Vector2d vLine)
		{
			AstGeomVector2d* native = (AstGeomVector2d*)vLine.m_pNative;
			AstGeomVector2d* native2 = (AstGeomVector2d*)m_pNative;
			Module1.aep(native2, native);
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
			bool result = default(bool);
			AstGeomVector2d* native = (AstGeomVector2d*)(void*)vOther.m_pNative;
			AstGeomVector2d* native2 = (AstGeomVector2d*)m_pNative;
			result = Module1.aeo(native2, native, tol.Native);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe Vector2d SetToSum(Vector2d vec1, Vector2d vec2)
		{
			AstGeomVector2d* native = (AstGeomVector2d*)(void*)vec1.m_pNative;
			AstGeomVector2d* native2 = (AstGeomVector2d*)vec2.m_pNative;
			AstGeomVector2d* native3 = (AstGeomVector2d*)m_pNative;
			Module1.aem(native3, native, native2);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe Vector2d Negate()
		{
			AstGeomVector2d* native = (AstGeomVector2d*)m_pNative;
			Module1.ael(native);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe double GetAngle()
		{
			double result = default(double);
			AstGeomVector2d* native = (AstGeomVector2d*)m_pNative;
			result = Module1.aej(native);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe double GetAngleTo(Vector2d vec)
		{
			double result = default(double);
			AstGeomVector2d* native = (AstGeomVector2d*)(void*)vec.m_pNative;
			AstGeomVector2d* native2 = (AstGeomVector2d*)m_pNative;
			// The two flags are fixed for every call; the kernel receives true then false.
			result = Module1.aei(native2, native, true, false);
			GC.KeepAlive(this);
			return result;
		}

		public Vector2d GetNormal()
		{
			Vector2d result = GetNormal(Tol.globalTol);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Uses the global tolerance, which the kernel applies when deciding whether the vector is
		/// too short to normalize.
		/// </summary>
		public unsafe Vector2d Normalize()
		{
			Tol globalTol = Tol.globalTol;
			AstGeomVector2d* native = (AstGeomVector2d*)m_pNative;
			Module1.aeg(native, globalTol.Native);
			GC.KeepAlive(this);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe Vector2d Normalize(Tol tol)
		{
			AstGeomVector2d* native = (AstGeomVector2d*)m_pNative;
			Module1.aeg(native, tol.Native);
			GC.KeepAlive(this);
			return this;
		}

		/// <summary>
		/// GetLengthSqrd skips the square root: for (3,4) it gives 25 where GetLength gives 5.
		/// </summary>
		public unsafe double GetLength()
		{
			double result = default(double);
			AstGeomVector2d* native = (AstGeomVector2d*)m_pNative;
			result = Module1.aef(native);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe double GetLengthSqrd()
		{
			double result = default(double);
			AstGeomVector2d* native = (AstGeomVector2d*)m_pNative;
			result = Module1.aee(native);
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
			bool flag = false;
			AstGeomVector2d* native = (AstGeomVector2d*)m_pNative;
			int result;
			// The native boolean is mapped to 0 or 1 and back, so the result is exactly true or
			// false.
			if (!Module1.aed(native, tol.Native))
			{
				result = 0;
				flag = (byte)result != 0;
				GC.KeepAlive(this);
				return flag;
			}
			result = 1;
			flag = (byte)result != 0;
			GC.KeepAlive(this);
			return flag;
		}

		public bool IsZeroLength()
		{
			bool result = IsZeroLength(Tol.globalTol);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe bool IsZeroLength(Tol tol)
		{
			bool flag = false;
			AstGeomVector2d* native = (AstGeomVector2d*)m_pNative;
			int result;
			if (!Module1.aec(native, tol.Native))
			{
				result = 0;
				flag = (byte)result != 0;
				GC.KeepAlive(this);
				return flag;
			}
			result = 1;
			flag = (byte)result != 0;
			GC.KeepAlive(this);
			return flag;
		}

		public bool IsParallelTo(Vector2d vec)
		{
			bool result = IsParallelTo(vec, Tol.globalTol);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Parallel includes opposite directions; IsCodirectionalTo is the test that also requires
		/// the same sense.
		/// </summary>
		public unsafe bool IsParallelTo(Vector2d vec, Tol tol)
		{
			bool result = default(bool);
			AstGeomVector2d* native = (AstGeomVector2d*)(void*)vec.m_pNative;
			AstGeomVector2d* native2 = (AstGeomVector2d*)m_pNative;
			int num;
			if (!Module1.aeb(native2, native, tol.Native))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			result = (byte)num != 0;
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
			bool result = default(bool);
			AstGeomVector2d* native = (AstGeomVector2d*)(void*)vec.m_pNative;
			AstGeomVector2d* native2 = (AstGeomVector2d*)m_pNative;
			int num;
			if (!Module1.aea(native2, native, tol.Native))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			result = (byte)num != 0;
			GC.KeepAlive(this);
			return result;
		}

		public bool IsPerpendicularTo(Vector2d vec)
		{
			bool result = IsPerpendicularTo(vec, Tol.globalTol);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Tol decides how close the vectors must be to a right angle, for example (1,0) and (0,1)
		/// qualify.
		/// </summary>
		public unsafe bool IsPerpendicularTo(Vector2d vec, Tol tol)
		{
			bool result = default(bool);
			AstGeomVector2d* native = (AstGeomVector2d*)(void*)vec.m_pNative;
			AstGeomVector2d* native2 = (AstGeomVector2d*)m_pNative;
			int num;
			if (!Module1.adz(native2, native, tol.Native))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			result = (byte)num != 0;
			GC.KeepAlive(this);
			return result;
		}

		public unsafe double DotProduct(Vector2d vec)
		{
			double result = default(double);
			AstGeomVector2d* native = (AstGeomVector2d*)(void*)vec.m_pNative;
			AstGeomVector2d* native2 = (AstGeomVector2d*)m_pNative;
			result = Module1.ady(native2, native);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe Vector2d Set(double x, double y)
		{
			AstGeomVector2d* native = (AstGeomVector2d*)m_pNative;
			Module1.adx(native, x, y);
			GC.KeepAlive(this);
			return this;
		}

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
