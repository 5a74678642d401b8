/*
 * Wraps a native CamberInfo pointer. Each property pairs a native getter with a native setter,
 * covering two flags, the start and end offsets, the height and the position. The wrapper is
 * created internally from an existing pointer, and Native exposes that pointer. Every accessor
 * calls GC.KeepAlive after the native call, so that the wrapper is not collected and released
 * while the call is still in progress.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.CADLink.Application;
using Autodesk.AdvanceSteel.CADLink.Geometry;
using Autodesk.AdvanceSteel.DotNetRoots.Base;
using Autodesk.AdvanceSteel.Transaction;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.DotNetRoots;
using Autodesk.AdvanceSteel.DotNetRoots.Units;
using Autodesk.AdvanceSteel.Views;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.xdata;

namespace Autodesk.AdvanceSteel.Modelling
{
	public partial class CamberInfo : IDisposable
	{
		/// <summary>
		/// The accessors pass this pointer to the native calls without checking it for null, so it
		/// must stay valid until ReleaseNative runs.
		/// </summary>
		protected unsafe ASObjectsAPI.CamberInfo* m_pNative;

		/// <summary>
		/// Takes the pointer as given; the constructor makes no native call.
		/// </summary>
		internal unsafe CamberInfo(ASObjectsAPI.CamberInfo* pNative)
		{
			this.m_pNative = pNative;
		}

		/// <summary>
		/// Reads through Module1.dkw and writes through Module1.dkv; the U1 attributes marshal the
		/// bool as one byte.
		/// </summary>
		public unsafe bool DirectionYZStatus
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.dkw(this.m_pNative);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.dkv(this.m_pNative, value);
				GC.KeepAlive(this);
			}
		}

		public unsafe bool IsAsymmetricStatus
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.dku(this.m_pNative);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.dkt(this.m_pNative, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Each double property uses its own getter and setter pair, and values pass through
		/// unchanged in both directions.
		/// </summary>
		public unsafe double StartOffset
		{
			get
			{
				double result = Module1.dks(this.m_pNative);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.dkr(this.m_pNative, value);
				GC.KeepAlive(this);
			}
		}

		public unsafe double EndOffset
		{
			get
			{
				double result = Module1.dkq(this.m_pNative);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.dkp(this.m_pNative, value);
				GC.KeepAlive(this);
			}
		}

		public unsafe double Height
		{
			get
			{
				double result = Module1.dko(this.m_pNative);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.dkn(this.m_pNative, value);
				GC.KeepAlive(this);
			}
		}

		public unsafe double Position
		{
			get
			{
				double result = Module1.dkm(this.m_pNative);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.dkl(this.m_pNative, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Returns the wrapped pointer as is, without a null check.
		/// </summary>
		[CLSCompliant(false)]
		public unsafe ASObjectsAPI.CamberInfo* Native
		{
			get
			{
				return this.m_pNative;
			}
		}

		/// <summary>
		/// Both branches call ReleaseNative, so disposal gives the same result whether or not it
		/// comes from Dispose().
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseNative();
				return;
			}
			this.ReleaseNative();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
