/*
 * Serves as the base wrapper that owns one native derived-object-info pointer. It frees the
 * pointer's 8-byte block on Dispose and lets subclasses read the pointer through
 * GetInternalObjectInfo without taking ownership.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AdvanceSteel.DerivedDocuments
{
    public class DerivedObjectInfo : IDisposable
    {
        private unsafe ASAPI.DerivedObjectInfo* m_pDerivedObjectInfo;

        internal unsafe DerivedObjectInfo(ASAPI.DerivedObjectInfo* pDerObj)
        {
            m_pDerivedObjectInfo = pDerObj;
        }

        public unsafe DerivedObjectInfo()
        {
            m_pDerivedObjectInfo = default(ASAPI.DerivedObjectInfo*);
        }

        /// <summary>
        /// Returns the 8-byte block and clears the field, so a repeated Dispose is a no-op.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            ASAPI.DerivedObjectInfo* ptr = m_pDerivedObjectInfo;
            if (ptr != default(ASAPI.DerivedObjectInfo*))
            {
                global::Module1.delete(ptr, 8uL);
                m_pDerivedObjectInfo = default(ASAPI.DerivedObjectInfo*);
            }
        }

        /// <summary>
        /// Subclasses get the raw pointer here but must not free it, because ReleaseNative in this
        /// class does that; after Dispose this returns null.
        /// </summary>
        protected unsafe ASAPI.DerivedObjectInfo* GetInternalObjectInfo()
        {
            return m_pDerivedObjectInfo;
        }

        /// <summary>
        /// Virtual so DerivedObjectDetailInfo can run its own cleanup before calling back into this
        /// release.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
