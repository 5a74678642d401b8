/*
 * An empty public class in the CADAccess namespace, with no state or behavior.
 */
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Runtime;


namespace Autodesk.AdvanceSteel.CADAccess
{
    public class DwgManager
    {
    }
}
