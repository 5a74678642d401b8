/*
 * Owns one native document-info pointer and exposes its approval status. The pointer comes from
 * the internal constructor, as GetInfo uses it, or is null with the public constructor, and
 * Dispose releases it through ReleaseNative.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.ConstructionTypes;

namespace Autodesk.AdvanceSteel.DerivedDocuments
{
    public class DerivedDocumentInfo : IDisposable
    {
        private unsafe ASAPI.DerivedDocumentInfo* m_pDerivedDocumentInfo;

        internal unsafe DerivedDocumentInfo(ASAPI.DerivedDocumentInfo* pDerObj)
        {
            m_pDerivedDocumentInfo = pDerObj;
        }

        public unsafe DerivedDocumentInfo()
        {
            m_pDerivedDocumentInfo = default(ASAPI.DerivedDocumentInfo*);
        }

        /// <summary>
        /// Calls Module1.ob on the pointer, returns its 8-byte block, then clears the field so a
        /// second Dispose skips the release.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            ASAPI.DerivedDocumentInfo* ptr = m_pDerivedDocumentInfo;
            if (ptr != default(ASAPI.DerivedDocumentInfo*))
            {
                global::Module1.ob(ptr);
                global::Module1.delete(ptr, 8uL);
                m_pDerivedDocumentInfo = default(ASAPI.DerivedDocumentInfo*);
            }
        }

        public unsafe ConstructionElement.eApprovalStatus GetApprovalStatus()
        {
            // With no native pointer the result stays 0, so an empty or disposed wrapper reports
            // (eApprovalStatus)0.
            int result = 0;
            ASAPI.DerivedDocumentInfo* ptr = m_pDerivedDocumentInfo;
            if (ptr != default(ASAPI.DerivedDocumentInfo*))
            {
                result = global::Module1.nx(ptr);
            }

            // Keeps this wrapper reachable until the native call above has returned.
            GC.KeepAlive(this);
            return (ConstructionElement.eApprovalStatus)result;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path frees the native object; Dispose(false) releases nothing.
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
