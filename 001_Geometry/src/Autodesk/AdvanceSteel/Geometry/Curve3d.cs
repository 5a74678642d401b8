/*
 * Abstract base for 3D curves that owns the pointer to a native curve block, which subclass
 * constructors allocate. Native exposes that pointer and sends writes through Module1.se.
 * Dispose(true) and Dispose(false) both end in ReleaseNative, and Dispose() also suppresses
 * finalization.
 */
using System;

namespace Autodesk.AdvanceSteel.Geometry
{
	public abstract partial class Curve3d : IDisposable
	{
		/// <summary>
		/// Null until a subclass constructor allocates it.
		/// </summary>
		protected unsafe AstGeomCurve3d* m_pNative;

		protected Curve3d()
		{
		}

		private unsafe void DisposeManaged()
		{
			ReleaseNative();
		}

		public unsafe AstGeomCurve3d* Native
		{
			get
			{
				return m_pNative;
			}
			set
			{
				Module1.se(m_pNative, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Subclasses override this and must call the base version, or the native block is not
		/// released.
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
	}
}
