/*
 * Owns a native ASModelProxy built from a UidDictionary's native handle. The constructor allocates
 * the native block and initializes it, and Dispose releases it through ReleaseNative whether or
 * not it is called from Dispose().
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.CADLink.Geometry;
using Autodesk.AdvanceSteel.CADLink.xdata;
using Autodesk.AdvanceSteel.DotNetRoots.Base;
using Autodesk.AdvanceSteel.DotNetRoots.Units;

namespace Autodesk.AdvanceSteel.ExternalDb
{
	public partial class ASModelProxy : IDisposable
	{
		
		private unsafe ASObjectsAPI.ASModelProxy* m_pNative;

		
		public unsafe ASModelProxy(UidDictionary dict)
		{
			// Allocates 88 bytes for the native object through Module1.@new.
			ASObjectsAPI.ASModelProxy* ptr = (ASObjectsAPI.ASModelProxy*)((void*)Module1.@new(88UL));
			ASObjectsAPI.ASModelProxy* pDict;
			try
			{
				// A null allocation skips initialization and leaves the field null.
				if (ptr != null)
				{
					pDict = Module1.dlr(ptr, dict.GetNative());
				}
				else
				{
					pDict = null;
				}
			}
			catch
			{
				// If initialization throws, the block is deleted with the same 88-byte size before
				// the exception is rethrown.
				Module1.delete((void*)ptr, 88UL);
				throw;
			}
			// Stores the pointer returned by Module1.dlr, not the raw allocation.
			this.m_pNative = pDict;
			GC.KeepAlive(this);
		}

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
