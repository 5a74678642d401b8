/*
 * Reads the hole pattern centre from the host as three coordinates and packs them into a Point3d.
 */
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.Connection
{
    public partial class ConnectionHoleFeature
    {
        /// <summary>
        /// The centre of the hole pattern.
        /// </summary>
        public unsafe Point3d GetPatternCenter(bool bFromShadow)
        {
            // The stored pointer is cast to the hole feature type; bFromShadow passes through
            // unchanged.
            ASObjectsNative.AsObjConnectionHoleFeature_GetPatternCenter((ASObjectsAPI.ConnectionHoleFeature*)m_pFilerObject, bFromShadow, out double x, out double y, out double z);
            return new Point3d(x, y, z);
        }
    }
}
