using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.DocumentManagement;

namespace Autodesk.AdvanceSteel.CADAccess
{
    /// <summary>
    /// This class helps in starting a transaction.
    /// </summary>
    public class TransactionManager
    {
        /// <summary>
        /// Delegate for a db event
        /// </summary>
        public delegate void TransactionStateEvent(OpenDatabase db);

        /// <summary>
        /// The host reports each state of its transactions to this reactor, which raises the
        /// events below; the field keeps the delegate alive for the host.
        /// </summary>
        private static readonly ASObjectsAPI.TransactionReactor s_reactor;

        unsafe static TransactionManager()
        {
            s_reactor = OnTransactionState;
            Autodesk.AdvanceSteel.Runtime.ASObjectsNative.AsObjTransaction_SetReactor(s_reactor);
        }

        private static unsafe void OnTransactionState(ASObjectsAPI.TransactionState state, ASObjectsAPI.OpenDatabase* database)
        {
            OpenDatabase db = new OpenDatabase();
            db.Native = database;
            switch (state)
            {
                case ASObjectsAPI.TransactionState.AboutToStart: TransactionAboutToStart(db); break;
                case ASObjectsAPI.TransactionState.Started: TransactionStarted(db); break;
                case ASObjectsAPI.TransactionState.AboutToEnd: TransactionAboutToEnd(db); break;
                case ASObjectsAPI.TransactionState.Ended: TransactionEnded(db); break;
                case ASObjectsAPI.TransactionState.AboutToCancel: TransactionAboutToCancel(db); break;
                case ASObjectsAPI.TransactionState.Canceled: TransactionCanceled(db); break;
            }
        }

        /// <summary>
        /// This function searches for an already open database for the given document
        /// and returns it's corresponding Transaction.
        /// Typically before some open actions.
        /// </summary>
        /// <param name="doc">[in] The document to search for.</param>
        /// <param name="bReadOnly">[in] Specifies whether a read transaction should be started.</param>
        /// <returns>Returns if the document is already open the transaction handler for this vacant document.
        /// The returned structure is an AstTransaction; if no document is found NULL is returned.
        /// </returns>
        unsafe static public Transaction StartTransaction(Document doc, [MarshalAs(UnmanagedType.U1)] bool bReadOnly)
        {
            if (doc != null)
            {
                // Wraps the native transaction for this document, read only if bReadOnly is true.
                return new Transaction(Module1.fbn( doc.Native, bReadOnly));
            }
            else
            {
                // A null document is passed to the native side as a null pointer instead of
                // dereferencing it.
                return new Transaction(Module1.fbn(null, bReadOnly));
            }
        }

        /// <summary>
        /// This function searches for an already open database for the given document
        /// and returns it's corresponding Transaction.
        /// Typically before some open actions.
        /// </summary>
        /// <param name="doc">[in] The document to search for.</param>
        /// <returns>Returns if the document is already open the transaction handler for this vacant document.
        /// The returned structure is an AstTransaction; if no document is found NULL is returned.
        /// </returns>
        unsafe static public Transaction StartTransaction(Document doc)
        {
            if (doc != null)
            {
                // Same as the two argument overload with bReadOnly false: a write transaction.
                return new Transaction(Module1.fbn(doc.Native, false));
            }
            else
            {
                // Null document goes through as a null native pointer.
                return new Transaction(Module1.fbn(null, false));
            }
        }

        /// <summary>
        /// This function searches for an already open database for the given document
        /// and returns it's corresponding Transaction.
        /// Typically before some open actions.
        /// </summary>
        /// <returns>Returns if the document is already open the transaction handler for this vacant document.
        /// The returned structure is an AstTransaction; if no document is found NULL is returned.
        /// </returns>
        unsafe static public Transaction StartTransaction()
        {
            // No document given, so a null pointer and a write transaction are passed.
            return new Transaction(Module1.fbn(null, false));
        }

        /// <summary>
        /// This function checks if the work is being performed on an xref file
        /// </summary>
        /// <returns>
        /// Returns true if the document is an xref file.
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe static public System.Boolean isDuringXRefEdit()
        {
            // Any nonzero native result reports true.
            return Module1.fmx() != 0;
        }

        /// <summary>
        /// This event is fired just before a new transaction is started.
        /// Using it would only make sense if the user is not using transactions branches,
        /// since there are events generated for those also.
        /// This is your chance to initialize stuff you might need.
        /// </summary>
        static public event TransactionStateEvent TransactionAboutToStartEvent;
        protected static void raise_TransactionAboutToStartEvent(OpenDatabase db)
        {
            // The delegate is copied to a local first so an unsubscribe between the null check and
            // the call cannot null it.
            TransactionStateEvent handler = TransactionAboutToStartEvent;
            if (handler != null)
            {
                handler(db);
            }
        }

        /// <summary>
        /// This event is fired just after a new transaction has started.
        /// Using it indicates that the user is not using transactions branches,
        /// since there are events generated for those also.
        /// </summary>
        static public event TransactionStateEvent TransactionStartedEvent;
        protected static void raise_TransactionStartedEvent(OpenDatabase db)
        {
            // Copied to a local so the check and the call see the same delegate.
            TransactionStateEvent handler = TransactionStartedEvent;
            if (handler != null)
            {
                handler(db);
            }
        }

        /// <summary>
        /// This event is fired just before a transaction is ended and committed.
        /// </summary>
        static public event TransactionStateEvent TransactionAboutToEndEvent;
        protected static void raise_TransactionAboutToEndEvent(OpenDatabase db)
        {
            // Local copy avoids the race between the null check and invocation.
            TransactionStateEvent handler = TransactionAboutToEndEvent;
            if (handler != null)
            {
                handler(db);
            }
        }

        /// <summary>
        /// This event is fired after a transaction was ended and committed.
        /// </summary>
        static public event TransactionStateEvent TransactionEndedEvent;
        protected static void raise_TransactionEndedEvent(OpenDatabase db)
        {
            // Local copy keeps the check and the call on the same delegate.
            TransactionStateEvent handler = TransactionEndedEvent;
            if (handler != null)
            {
                handler(db);
            }
        }

        /// <summary>
        /// This event is fired just before a transaction is canceled.
        /// </summary>
        static public event TransactionStateEvent TransactionAboutToCancelEvent;
        protected static void raise_TransactionAboutToCancelEvent(OpenDatabase db)
        {
            // Local copy guards against a concurrent unsubscribe.
            TransactionStateEvent handler = TransactionAboutToCancelEvent;
            if (handler != null)
            {
                handler(db);
            }
        }

        /// <summary>
        /// This event is fired after a transaction is canceled.
        /// </summary>
        static public event TransactionStateEvent TransactionCanceledEvent;
        protected static void raise_TransactionCanceledEvent(OpenDatabase db)
        {
            // Local copy guards against a concurrent unsubscribe.
            TransactionStateEvent handler = TransactionCanceledEvent;
            if (handler != null)
            {
                handler(db);
            }
        }

        /// <summary>
        /// Internal entry point that raises the about to start event; no subscribers means nothing
        /// happens.
        /// </summary>
        static internal void TransactionAboutToStart(OpenDatabase db)
        {
            TransactionStateEvent transactionAboutToStartEvent = TransactionAboutToStartEvent;

            if (transactionAboutToStartEvent != null)
            {
                transactionAboutToStartEvent(db);
            }
        }

        /// <summary>
        /// Raises the started event with the same copy then check pattern.
        /// </summary>
        static internal void TransactionStarted(OpenDatabase db)
        {
            TransactionStateEvent transactionStartedEvent = TransactionStartedEvent;
            if (transactionStartedEvent != null)
            {
                transactionStartedEvent(db);
            }
        }

        /// <summary>
        /// Raises the about to end event before the commit.
        /// </summary>
        static internal void TransactionAboutToEnd(OpenDatabase db)
        {
            TransactionStateEvent transactionAboutToEndEvent = TransactionAboutToEndEvent;
            if (transactionAboutToEndEvent != null)
            {
                transactionAboutToEndEvent(db);
            }
        }

        /// <summary>
        /// Raises the ended event after the commit.
        /// </summary>
        static internal void TransactionEnded(OpenDatabase db)
        {
            TransactionStateEvent transactionEndedEvent = TransactionEndedEvent;
            if (transactionEndedEvent != null)
            {
                transactionEndedEvent(db);
            }
        }

        /// <summary>
        /// Raises the about to cancel event before the cancel.
        /// </summary>
        static internal void TransactionAboutToCancel(OpenDatabase db)
        {
            TransactionStateEvent transactionAboutToCancelEvent = TransactionAboutToCancelEvent;
            if (transactionAboutToCancelEvent != null)
            {
                transactionAboutToCancelEvent(db);
            }
        }

        /// <summary>
        /// Raises the canceled event after the cancel.
        /// </summary>
        static internal void TransactionCanceled(OpenDatabase db)
        {
            TransactionStateEvent transactionCanceledEvent = TransactionCanceledEvent;
            if (transactionCanceledEvent != null)
            {
                transactionCanceledEvent(db);
            }
        }
    }
}
