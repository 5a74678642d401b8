/*
 * Wraps a raw native document pointer so managed code can compare documents and read one value
 * from them. The pointer starts null and is set afterwards through either setDocument overload.
 * Equality goes through a native comparison, and the operators deal with null and same-reference
 * cases before it. Both Dispose and the finalizer end in freeNativeObject.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.DocumentManagement
{
    public partial class Document : IDisposable
    {
        /// <summary>
        /// Null until setDocument runs; every native call here passes it as it stands, null
        /// included.
        /// </summary>
        unsafe ASObjectsAPI.Document* m_pDocument;

        public unsafe Document()
        {
            m_pDocument = null;
        }

        /// <summary>
        /// Runs only if Dispose() has not already suppressed finalization.
        /// </summary>
        ~Document()
        {
            Dispose(false);
        }

        private void releaseObject()
        {
            freeNativeObject();
        }

        /// <summary>
        /// The long is cast straight to a pointer, so it has to hold the address of a native
        /// document.
        /// </summary>
        public unsafe void setDocument(long doc)
        {
            m_pDocument = (ASObjectsAPI.Document*)doc;
        }

        public unsafe void setDocument(ASObjectsAPI.Document* doc)
        {
            m_pDocument = doc;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool Equals(Document doc)
        {
            // A null argument is never equal, and this check keeps its pointer from being read.
            if (Object.ReferenceEquals(doc, null))
            {
                GC.KeepAlive(this);
                return false;
            }

            bool result = ASObjectsNative.AsObjDocument_Equals(m_pDocument, doc.m_pDocument);

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(Document doc1, Document doc2)
        {
            // The same reference, including two nulls, is equal without any native call.
            if (Object.ReferenceEquals(doc1, doc2))
            {
                return true;
            }

            // A null left side against a non-null right is unequal; this also keeps Equals from
            // being called on null.
            if (Object.ReferenceEquals(doc1, null))
            {
                return false;
            }

            return doc1.Equals(doc2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(Document doc1, Document doc2)
        {
            return !(doc1 == doc2);
        }

        public unsafe long getBuildingManagerObjectIdAsOldId()
        {
            // A transaction is taken first, the document stays locked only around the read, then
            // unlock and close run in reverse order.
            ASObjectsAPI.Transaction* pTrans = ASObjectsNative.AsObjDatabase_getTransaction(m_pDocument, false);
            ASObjectsNative.AsObjDocument_Lock(m_pDocument);
            long oldId = ASObjectsNative.AsObjDocument_GetBuildingManagerObjectIdAsOldId(m_pDocument);
            ASObjectsNative.AsObjDocument_Unlock(m_pDocument);
            ASObjectsNative.AsObjTransaction_Close(pTrans, true);

            GC.KeepAlive(this);
            return oldId;
        }

        public unsafe ASObjectsAPI.Document* Native { get { return m_pDocument; } }

        /// <summary>
        /// Both branches end in freeNativeObject; only the disposing path goes through
        /// releaseObject.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                releaseObject();
            }
            else
            {
                freeNativeObject();
            }
        }

        public void Dispose()
        {
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.

            Dispose(true);
            GC.SuppressFinalize(this);

            GC.KeepAlive(this);
        }
    }
}
