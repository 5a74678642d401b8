/*
 * Wraps a native 3D line given by a point on it and a direction. The constructor allocates the
 * block and sets the direction's x to 1. Set redefines the line from two points or from a point
 * and a direction, and PointOnLine and Direction read new wrappers back from the block. Disposal
 * ends in the base class, which releases the block.
 */
using System;

namespace Autodesk.AdvanceSteel.Geometry
{
	public class Line3d : Curve3d
	{
		public unsafe Line3d()
		{
			// Only the direction's x is set here, so an unset line has a direction with an x of 1.
			m_pNative = (AstGeomCurve3d*)GeomMath.Alloc(AstGeomCurve3d.Size);
			((AstGeomLine3d*)m_pNative)->direction.x = 1.0;
		}

		/// <summary>
		/// Separate from the private base method of the same name; the release happens in the base
		/// through base.Dispose(true).
		/// </summary>
		private unsafe void DisposeManaged()
		{
		}

		public unsafe Line3d Set(Point3d ptOnLine1, Point3d ptOnLine2)
		{
			Module1.xz((AstGeomLine3d*)m_pNative, ptOnLine1.Native, ptOnLine2.Native);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe Line3d Set(Point3d ptOnLine, Vector3d vDir)
		{
			Module1.xz((AstGeomLine3d*)m_pNative, ptOnLine.Native, vDir.Native);
			GC.KeepAlive(this);
			return this;
		}

		public unsafe Point3d PointOnLine
		{
			get
			{
				Point3d result = new Point3d(Module1.xx((AstGeomLine3d*)m_pNative));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe Vector3d Direction
		{
			get
			{
				Vector3d result = new Vector3d(Module1.xw((AstGeomLine3d*)m_pNative));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe AstGeomLine3d* Native
		{
			get
			{
				return (AstGeomLine3d*)m_pNative;
			}
			set
			{
				Module1.xy((AstGeomLine3d*)m_pNative, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The return in the try still lets the finally call base.Dispose(true).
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
