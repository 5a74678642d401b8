/*
 * Wraps a native 3D circular arc held in a block that the constructor allocates and tags as a
 * circular-arc curve. One Set overload defines it from a center, a normal and a radius, and the
 * properties read center, radius, start vector, normal, included angle and type back from the
 * block. Radius and StartVector can also be written in place. As in the 2D arc, GC.KeepAlive
 * follows each native call, and Set returns this for chaining.
 */
using System;

namespace Autodesk.AdvanceSteel.Geometry
{
	public class CircArc3d : Curve3d
	{
		/// <summary>
		/// A bad arc until Set defines it.
		/// </summary>
		public unsafe CircArc3d()
		{
			// Sized by the base curve layout and reinterpreted as an arc, so the arc data has to
			// fit in AstGeomCurve3d.Size bytes.
			m_pNative = (AstGeomCurve3d*)GeomMath.Alloc(AstGeomCurve3d.Size);
			// Only the kind tag is written here; no bad-arc setup is run as in the 2D constructor.
			m_pNative->kind = AstGeomCurve3d.kCircArc;
		}

		public enum ArcType
		{
			FullCircle,
			SimpleArc,
			BadArc
		}

		public unsafe Point3d Center
		{
			get
			{
				Point3d result = new Point3d(Module1.ra((AstGeomCircArc3d*)m_pNative));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe double Radius
		{
			get
			{
				double result = Module1.qz((AstGeomCircArc3d*)m_pNative);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.qy((AstGeomCircArc3d*)m_pNative, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The setter hands value.Native to the native routine, so a null vector throws before
		/// anything changes.
		/// </summary>
		public unsafe Vector3d StartVector
		{
			get
			{
				Vector3d result = new Vector3d(Module1.qx((AstGeomCircArc3d*)m_pNative));
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.qw((AstGeomCircArc3d*)m_pNative, value.Native);
				GC.KeepAlive(this);
			}
		}

		public unsafe Vector3d Normal
		{
			get
			{
				Vector3d result = new Vector3d(Module1.qu((AstGeomCircArc3d*)m_pNative));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe double IncludedAngle
		{
			get
			{
				double result = Module1.qq((AstGeomCircArc3d*)m_pNative);
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Casts the native arcType by value, so this ArcType must keep the native order.
		/// </summary>
		public unsafe ArcType Type
		{
			get
			{
				AstGeomCircArc3d.arcType result = Module1.qp((AstGeomCircArc3d*)m_pNative);
				GC.KeepAlive(this);
				return (ArcType)result;
			}
		}

		/// <summary>
		/// Takes no angles; the arc extent after this call is whatever the native routine sets.
		/// </summary>
		public unsafe CircArc3d Set(Point3d ptCenter, Vector3d vNormal, double dRadius)
		{
			Module1.qo((AstGeomCircArc3d*)m_pNative, ptCenter.Native, vNormal.Native, dRadius);
			GC.KeepAlive(this);
			return this;
		}

		/// <summary>
		/// The setter keeps the owned pointer and passes the new value to Module1.qn together with
		/// it.
		/// </summary>
		public unsafe AstGeomCircArc3d* Native
		{
			get
			{
				return (AstGeomCircArc3d*)m_pNative;
			}
			set
			{
				Module1.qn((AstGeomCircArc3d*)m_pNative, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The return inside try still runs the finally, so disposing always reaches
		/// base.Dispose(true).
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
