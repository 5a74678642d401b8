using System;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.CADAccess
{
    public partial class Transaction : System.IDisposable
    {
        /// <summary>
        /// Native transaction pointer handed in by internal code; this wrapper has no public way to
        /// make one.
        /// </summary>
        unsafe ASObjectsAPI.Transaction* m_pTransaction;

        internal unsafe Transaction(ASObjectsAPI.Transaction* pTrans)
        {
            m_pTransaction = pTrans;
        }

        private void releaseObject()
        {
            freeNativeObject();
        }

        /// <summary>
        /// Both paths reach freeNativeObject, so the transaction is released the same way by
        /// Dispose and by the finalizer.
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
            // After an explicit Dispose, finalization is suppressed so the native transaction is
            // not released twice.
            GC.SuppressFinalize(this);

            GC.KeepAlive(this);
        }


    }


}
