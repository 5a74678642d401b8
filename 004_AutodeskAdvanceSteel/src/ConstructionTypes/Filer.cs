/*
 * Managed wrapper over a native Filer pointer that is supplied by the caller. It exposes the
 * pointer through Native and releases it through ReleaseNative when disposed.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.CADLink.Application;
using Autodesk.AdvanceSteel.CADLink.Geometry;
using Autodesk.AdvanceSteel.DotNetRoots.Base;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.DotNetRoots;
using Autodesk.AdvanceSteel.DotNetRoots.Units;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.xdata;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
	public partial class Filer : IFiler
	{
		
		/// <summary>
		/// Set only by the constructor; Native returns it unchanged.
		/// </summary>
		protected unsafe ASObjectsAPI.Filer* m_pNative;

		[CLSCompliant(false)]
		public unsafe Filer(ASObjectsAPI.Filer* pNative)
		{
			this.m_pNative = pNative;
		}

		private void Cleanup()
		{
			this.ReleaseNative();
		}

		[CLSCompliant(false)]
		public unsafe ASObjectsAPI.Filer* Native
		{
			get
			{
				return this.m_pNative;
			}
		}

		/// <summary>
		/// Both branches end in ReleaseNative, the disposing one by way of Cleanup.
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
		/// Releases first and then suppresses finalization, so the release is not run a second
		/// time.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
