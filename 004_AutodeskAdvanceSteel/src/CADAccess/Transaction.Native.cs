using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.CADAccess
{
    public partial class Transaction
    {
        /// <summary>
        /// Ends the transaction and commits its changes; a transaction that has ended is left
        /// alone.
        /// </summary>
        private unsafe void freeNativeObject()
        {
            if (m_pTransaction != null)
            {
                ASObjectsNative.AsObjTransaction_Close(m_pTransaction, true);
                m_pTransaction = null;
            }
        }

        /// <summary>
        /// Ends the transaction and discards its changes.
        /// </summary>
        internal unsafe void Discard()
        {
            if (m_pTransaction != null)
            {
                ASObjectsNative.AsObjTransaction_Close(m_pTransaction, false);
                m_pTransaction = null;
            }
        }
    }
}
