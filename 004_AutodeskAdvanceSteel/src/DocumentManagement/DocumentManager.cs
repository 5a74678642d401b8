using Autodesk.AdvanceSteel.Runtime;
using System.Runtime.InteropServices;

namespace Autodesk.AdvanceSteel.DocumentManagement
{
    /// <summary>
    /// The doc manager class allows the user to set as current, lock and unlock other documents
    /// </summary>
    public class DocumentManager
    {
        /// <summary>
        /// Locks current document
        /// </summary>
        ///<return>whether operation succeeds</return>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool LockCurrentDocument()
        {
            // A null document pointer makes the engine act on the current document; any nonzero
            // result counts as success.
            bool ret = (0 != ASObjectsNative.AsObjDocument_Lock(null));
            return ret;
        }

        /// <summary>
        /// unlock current document
        /// </summary>
        ///<return>whether operation succeeds</return>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool UnlockCurrentDocument()
        {
            // Null again targets the current document; the result is only true when the engine
            // returns nonzero.
            bool ret = (0 != ASObjectsNative.AsObjDocument_Unlock(null));
            return ret;
        }

        /// <summary>
        /// Locks the given document
        /// </summary>
        ///<param name="doc"> document to lock</param>
        ///<return>whether operation succeeds</return>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool LockDocument(Document doc)
        {
            // A null Document falls back to locking the current document rather than failing.
            bool ret = (0 != (doc != null ? ASObjectsNative.AsObjDocument_Lock(doc.Native) : ASObjectsNative.AsObjDocument_Lock(null)));
            return ret;
        }

        /// <summary>
        /// unlock the given document
        /// </summary>
        ///<param name="doc"> documnet to unlock</param>
        ///<return>whether operation succeeds</return>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool UnlockDocument(Document doc)
        {
            // A null Document unlocks the current document, which mirrors LockDocument.
            bool ret = (0 != (doc != null ? ASObjectsNative.AsObjDocument_Unlock(doc.Native) : ASObjectsNative.AsObjDocument_Unlock(null)));
            return ret;
        }

        /// <summary>
        /// return current document
        /// </summary>
        public static unsafe Document GetCurrentDocument()
        {
            // Returns null when no document is current, so callers must check before use.
            ASObjectsAPI.Document* pDoc = ASObjectsNative.AsObjDocument_GetCurrentDocument();

            if (pDoc == null)
            {
                return null;
            }

            // A new wrapper is made on every call, so two calls give distinct objects that still
            // compare equal through ==.
            Document result = new Document();
            result.setDocument(pDoc);

            return result;
        }

        /// <summary>
        /// change the current document
        /// </summary>
        public static unsafe void SetCurrentDocument(Document doc)
        {
            // A null document is ignored quietly, and the current document stays unchanged.
            if (doc != null)
                ASObjectsNative.AsObjDocument_SetCurrentDocument(doc.Native);
        }
    }
}
