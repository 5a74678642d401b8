/*
 * Wraps a native Effort holding a force and a moment. F and M take whole vectors and are
 * write-only, while Fx through Mz read and write single components. Every accessor first checks
 * the native pointer: a getter returns 0.0 and a setter does nothing when the pointer is null.
 * Dispose releases the pointer through Cleanup or ReleaseNative.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.CADLink.Geometry;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.DotNetRoots.Attributes;
using Autodesk.AdvanceSteel.DotNetRoots.Base;
using Autodesk.AdvanceSteel.DotNetRoots.Units;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.StructuralAnalysis
{
	public partial class Effort : IDisposable
	{
		/// <summary>
		/// The accessors check this pointer for null, so a wrapper without a native object fails
		/// quietly rather than throwing.
		/// </summary>
		protected unsafe ASObjectsAPI.Effort* m_pNative;

		private void Cleanup()
		{
			this.ReleaseNative();
		}

		/// <summary>
		/// Write-only; the assignment is ignored when either the native pointer or the vector is
		/// null.
		/// </summary>
		public unsafe Vector3d F
		{
			set
			{
				if (this.m_pNative != null && value != null)
				{
					ASObjectsAPI.Effort* pNative = this.m_pNative;
					// The vector's native handle is passed by pointer, so the native call reads
					// from the vector's own storage.
					AstGeomVector3d* pNative2 = (AstGeomVector3d*)value.Native;
					Module1.duw(pNative, pNative2);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Same guards as F, but the vector goes to Module1.duu instead of Module1.duw.
		/// </summary>
		public unsafe Vector3d M
		{
			set
			{
				if (this.m_pNative != null && value != null)
				{
					ASObjectsAPI.Effort* pNative = this.m_pNative;
					AstGeomVector3d* pNative2 = (AstGeomVector3d*)value.Native;
					Module1.duu(pNative, pNative2);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Example: once ReleaseNative has nulled the pointer, Fx reads 0.0 and an assignment such
		/// as Fx = 5.0 does nothing.
		/// </summary>
		public unsafe double Fx
		{
			get
			{
				ASObjectsAPI.Effort* pNative = this.m_pNative;
				// 0.0 is the fallback value, so a real zero component and a missing native object
				// cannot be told apart.
				double result = 0.0;
				if (pNative != null)
				{
					result = Module1.dut(pNative);
				}
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				ASObjectsAPI.Effort* pNative = this.m_pNative;
				if (pNative != null)
				{
					Module1.duq(pNative, value);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Fy, Fz, Mx, My and Mz follow the same null-guarded pattern, and each uses its own pair
		/// of native calls.
		/// </summary>
		public unsafe double Fy
		{
			get
			{
				ASObjectsAPI.Effort* pNative = this.m_pNative;
				double result = 0.0;
				if (pNative != null)
				{
					result = Module1.dus(pNative);
				}
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				ASObjectsAPI.Effort* pNative = this.m_pNative;
				if (pNative != null)
				{
					Module1.dup(pNative, value);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe double Fz
		{
			get
			{
				ASObjectsAPI.Effort* pNative = this.m_pNative;
				double result = 0.0;
				if (pNative != null)
				{
					result = Module1.dur(pNative);
				}
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				ASObjectsAPI.Effort* pNative = this.m_pNative;
				if (pNative != null)
				{
					Module1.duo(pNative, value);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe double Mx
		{
			get
			{
				ASObjectsAPI.Effort* pNative = this.m_pNative;
				double result = 0.0;
				if (pNative != null)
				{
					result = Module1.dun(pNative);
				}
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				ASObjectsAPI.Effort* pNative = this.m_pNative;
				if (pNative != null)
				{
					Module1.duk(pNative, value);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe double My
		{
			get
			{
				ASObjectsAPI.Effort* pNative = this.m_pNative;
				double result = 0.0;
				if (pNative != null)
				{
					result = Module1.dum(pNative);
				}
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				ASObjectsAPI.Effort* pNative = this.m_pNative;
				if (pNative != null)
				{
					Module1.duj(pNative, value);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe double Mz
		{
			get
			{
				ASObjectsAPI.Effort* pNative = this.m_pNative;
				double result = 0.0;
				if (pNative != null)
				{
					result = Module1.dul(pNative);
				}
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				ASObjectsAPI.Effort* pNative = this.m_pNative;
				if (pNative != null)
				{
					Module1.dui(pNative, value);
				}
				GC.KeepAlive(this);
			}
		}

		[CLSCompliant(false)]
		public unsafe ASObjectsAPI.Effort* Native
		{
			get
			{
				return this.m_pNative;
			}
		}

		/// <summary>
		/// Both branches reach ReleaseNative, the disposing one by way of Cleanup.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.Cleanup();
				return;
			}
			this.ReleaseNative();
		}

		/// <summary>
		/// After this call the pointer is released, so later component reads return 0.0.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
