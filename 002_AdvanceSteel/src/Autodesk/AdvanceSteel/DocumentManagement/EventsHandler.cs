/*
 * Provides a static hub for nine notifications: selection, many-object selection, command start,
 * end and cancel, erase, change, append and explorer refresh. Code subscribes through the static
 * events and fires them through the public Raise methods, or through the protected raise_ methods,
 * which perform the same invocation. Each event keeps its handlers in a private static delegate
 * field, so subscriptions are process-wide and independent of any instance. Subscribing and
 * unsubscribing are serialized by Synchronized accessors, while raising takes no lock.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADLink.Database;

namespace Autodesk.AdvanceSteel.DocumentManagement
{
    public class EventsHandler : IDisposable
    {
        /// <summary>
        /// Backing multicast delegate for ObjectsSelected. It is null while nobody is subscribed,
        /// and a handler stored here keeps its target object alive until it is removed.
        /// </summary>
        private static ObjectsSelectedHandler objectsSelected;

        private static ManyObjectsSelectedHandler manyObjectsSelected;

        private static CommandStartedHandler commandStarted;

        private static CommandEndedHandler commandEnded;

        private static CommandCanceledHandler commandCanceled;

        private static EraseEnvironmentHandler eraseEnvironment;

        private static ObjectChangedHandler objectChanged;

        private static ObjectAppendedHandler objectAppended;

        private static RefreshProjectExplorerHandler refreshProjectExplorer;

        public static event ObjectsSelectedHandler ObjectsSelected
        {
            // On static accessors, Synchronized locks on the EventsHandler type object, so the add
            // and remove calls of all nine events share one lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine appends to the invocation list, so adding the same handler
                // twice makes it run twice per raise.
                objectsSelected = (ObjectsSelectedHandler)Delegate.Combine(objectsSelected, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove drops the last matching occurrence. Removing a handler that was
                // never added leaves the list unchanged, and removing the only handler sets the
                // field back to null.
                objectsSelected = (ObjectsSelectedHandler)Delegate.Remove(objectsSelected, value);
            }
        }

        [SpecialName]
        protected static void raise_ObjectsSelected(List<ObjectId> ids)
        {
            // The null-conditional reads the field once, so a concurrent unsubscribe cannot cause
            // a null dereference, and with no subscribers nothing happens. A handler that throws
            // stops the remaining handlers, and the exception reaches the caller.
            objectsSelected?.Invoke(ids);
        }

        public static event ManyObjectsSelectedHandler ManyObjectsSelected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                manyObjectsSelected = (ManyObjectsSelectedHandler)Delegate.Combine(manyObjectsSelected, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                manyObjectsSelected = (ManyObjectsSelectedHandler)Delegate.Remove(manyObjectsSelected, value);
            }
        }

        [SpecialName]
        protected static void raise_ManyObjectsSelected()
        {
            // Raised without arguments, so handlers receive no list of ids here.
            manyObjectsSelected?.Invoke();
        }

        public static event CommandStartedHandler CommandStarted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                commandStarted = (CommandStartedHandler)Delegate.Combine(commandStarted, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                commandStarted = (CommandStartedHandler)Delegate.Remove(commandStarted, value);
            }
        }

        [SpecialName]
        protected static void raise_CommandStarted(string name)
        {
            // The command name is passed through unchanged; a null name reaches handlers as null.
            commandStarted?.Invoke(name);
        }

        public static event CommandEndedHandler CommandEnded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                commandEnded = (CommandEndedHandler)Delegate.Combine(commandEnded, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                commandEnded = (CommandEndedHandler)Delegate.Remove(commandEnded, value);
            }
        }

        [SpecialName]
        protected static void raise_CommandEnded(string name)
        {
            commandEnded?.Invoke(name);
        }

        public static event CommandCanceledHandler CommandCanceled
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                commandCanceled = (CommandCanceledHandler)Delegate.Combine(commandCanceled, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                commandCanceled = (CommandCanceledHandler)Delegate.Remove(commandCanceled, value);
            }
        }

        [SpecialName]
        protected static void raise_CommandCanceled(string name)
        {
            commandCanceled?.Invoke(name);
        }

        public static event EraseEnvironmentHandler EraseEnvironment
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                eraseEnvironment = (EraseEnvironmentHandler)Delegate.Combine(eraseEnvironment, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                eraseEnvironment = (EraseEnvironmentHandler)Delegate.Remove(eraseEnvironment, value);
            }
        }

        [SpecialName]
        protected static void raise_EraseEnvironment(ObjectId id, Document doc)
        {
            // The erase, change and append events all pass both the ObjectId and the Document to
            // every handler.
            eraseEnvironment?.Invoke(id, doc);
        }

        public static event ObjectChangedHandler ObjectChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                objectChanged = (ObjectChangedHandler)Delegate.Combine(objectChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                objectChanged = (ObjectChangedHandler)Delegate.Remove(objectChanged, value);
            }
        }

        [SpecialName]
        protected static void raise_ObjectChanged(ObjectId id, Document doc)
        {
            objectChanged?.Invoke(id, doc);
        }

        public static event ObjectAppendedHandler ObjectAppended
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                objectAppended = (ObjectAppendedHandler)Delegate.Combine(objectAppended, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                objectAppended = (ObjectAppendedHandler)Delegate.Remove(objectAppended, value);
            }
        }

        [SpecialName]
        protected static void raise_ObjectAppended(ObjectId id, Document doc)
        {
            objectAppended?.Invoke(id, doc);
        }

        public static event RefreshProjectExplorerHandler RefreshProjectExplorer
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                refreshProjectExplorer = (RefreshProjectExplorerHandler)Delegate.Combine(refreshProjectExplorer, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                refreshProjectExplorer = (RefreshProjectExplorerHandler)Delegate.Remove(refreshProjectExplorer, value);
            }
        }

        [SpecialName]
        protected static void raise_RefreshProjectExplorer()
        {
            refreshProjectExplorer?.Invoke();
        }

        /// <summary>
        /// Public counterpart of raise_ObjectsSelected with the same body. The list is passed by
        /// reference, so a handler that modifies it affects later handlers and the caller.
        /// </summary>
        public static void RaiseObjectsSelected(List<ObjectId> ids)
        {
            objectsSelected?.Invoke(ids);
        }

        public static void RaiseManyObjectsSelected()
        {
            manyObjectsSelected?.Invoke();
        }

        /// <summary>
        /// Like every Raise method here, this runs the handlers on the calling thread and returns
        /// only after all of them have finished.
        /// </summary>
        public static void RaiseCommandStarted(string name)
        {
            commandStarted?.Invoke(name);
        }

        public static void RaiseCommandEnded(string name)
        {
            commandEnded?.Invoke(name);
        }

        public static void RaiseCommandCanceled(string name)
        {
            commandCanceled?.Invoke(name);
        }

        public static void RaiseEraseEnvironment(ObjectId id, Document doc)
        {
            eraseEnvironment?.Invoke(id, doc);
        }

        public static void RaiseObjectChanged(ObjectId id, Document doc)
        {
            objectChanged?.Invoke(id, doc);
        }

        public static void RaiseObjectAppended(ObjectId id, Document doc)
        {
            objectAppended?.Invoke(id, doc);
        }

        public static void RaiseRefreshProjectExplorer()
        {
            refreshProjectExplorer?.Invoke();
        }

        /// <summary>
        /// Outside code cannot create instances, so the class is reached through its static
        /// members.
        /// </summary>
        private EventsHandler()
        {
        }

        /// <summary>
        /// Empty, so disposing leaves the static handler lists untouched.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
