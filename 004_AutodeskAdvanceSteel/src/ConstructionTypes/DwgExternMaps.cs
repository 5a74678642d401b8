/*
 * An empty public class in the ConstructionTypes namespace, with no state or behavior.
 */
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    public class DwgExternMaps 
    {
    }
}
