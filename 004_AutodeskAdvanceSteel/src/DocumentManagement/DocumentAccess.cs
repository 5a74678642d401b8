using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.DocumentManagement;

namespace Autodesk.AdvanceSteel.DocumentManagement
{
    /// <summary>
    /// This class creates and initializes an access to a document if there is an acive one.
    /// The document and its database are locked for writing as long as a DocumentAccess
    /// object exists, so be aware limiting its scope.
    /// </summary>
    public partial class DocumentAccess : IDisposable
    {
        unsafe private AcDbDatabase* _pOldDb;
        private Transaction _trans;
        private Document _doc;
        private Document _oldDoc;
        private System.Boolean _bPropagateChanges;

        /// <summary>
        /// Default constructor, inits the acess to a document.
        ///  The document and its database are locked for writing as long as a DocumentAccess
        ///  object exists, so be aware of limiting its scope.
        /// </summary>
        public unsafe DocumentAccess()
        {   
            _trans = null;
            _doc = null;
            _bPropagateChanges = true;
            _pOldDb = null;
            _oldDoc = null;
            // The transaction starts before the document is locked, so the lock is taken while it
            // is open.
            _trans = TransactionManager.StartTransaction();
            // The current document stays locked until ReleaseDocument runs on dispose.
            DocumentManager.LockCurrentDocument();
            GC.KeepAlive(this);
        }

        private void DisposeManaged()
        {
            ReleaseDocument();
        }

        private unsafe void ReleaseDocument()
        {
            // Changes are discarded before unlocking, so uncommitted work never outlives this
            // access.
            this.DiscardAllChanges();       // just to make sure it's closed
            // _doc is set to null in the constructor and never assigned afterwards, so this unlock
            // is always passed null.
            DocumentManager.UnlockDocument(_doc);

            // Restores the previously current document only if one was recorded.
            if (_oldDoc != null)
            {
                DocumentManager.SetCurrentDocument(_oldDoc);
            }

            // Swaps the saved database back into host services only if one was saved.
            if (_pOldDb != null)
            {
                Module1.dtz(Module1.acdbHostApplicationServices(), _pOldDb);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Unlocks the current document
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call ReleaseDocument, so the document is unlocked on explicit dispose
            // and on finalizer cleanup alike.
            if (disposing)
            {
                //dispose managed resources
                ReleaseDocument();
            }
            else
            {
                //dispose unmanaged resources
                ReleaseDocument();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Release already ran, so finalization is suppressed to avoid unlocking twice.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
