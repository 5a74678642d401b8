using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.CADLink.Database;

namespace Autodesk.AdvanceSteel.Utils
{
    /// <summary>
    /// Class to be used as a namespace for geometry utils methods.
    /// </summary>
    public class GeomUtils
    {
    }
}
