/*
 * Delegate signatures for host events: selection handlers receive the selected ids, or nothing for
 * a many-object selection; command handlers receive the command name; object handlers receive the
 * object's id and its document.
 */
using System.Collections.Generic;
using Autodesk.AdvanceSteel.CADLink.Database;

namespace Autodesk.AdvanceSteel.DocumentManagement
{
    // The handlers of the host's events that EventsHandler passes on to plug-ins.

    public delegate void ObjectsSelectedHandler(List<ObjectId> ids);

    public delegate void ManyObjectsSelectedHandler();

    public delegate void CommandStartedHandler(string name);

    public delegate void CommandEndedHandler(string name);

    public delegate void CommandCanceledHandler(string name);

    /// <summary>
    /// The three id-and-document delegates share one signature but are distinct types, so one
    /// method can serve all three, though an instance of one can't be assigned to another.
    /// </summary>
    public delegate void EraseEnvironmentHandler(ObjectId id, Document doc);

    public delegate void ObjectChangedHandler(ObjectId id, Document doc);

    public delegate void ObjectAppendedHandler(ObjectId id, Document doc);

    public delegate void RefreshProjectExplorerHandler();
}
