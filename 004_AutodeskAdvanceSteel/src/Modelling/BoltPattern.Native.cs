using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.Modelling
{
    public partial class ScrewBoltPattern
    {
        public unsafe void setHoleTolerance(double dTolerance, bool bUpdateHoles)
        {
            ASObjectsNative.AsObjScrewBoltPattern_SetHoleTolerance((ASObjectsAPI.ScrewBoltPattern*)m_pFilerObject, dTolerance, bUpdateHoles);
        }
    }

    public partial class AnchorPattern
    {
        public unsafe void SetNumberOfScrews(int nScrews)
        {
            ASObjectsNative.AsObjAnchorPattern_SetNumberOfScrews((ASObjectsAPI.AnchorPattern*)m_pFilerObject, nScrews);
        }
    }

    public partial class PolyBeam
    {
        /// <summary>
        /// The polyline of the beam's system line.
        /// </summary>
        public unsafe Polyline3d GetPolyline(bool bFromShadow)
        {
            return ASObjectsNative.AsObjPolyBeam_GetPolyline((ASObjectsAPI.PolyBeam*)m_pFilerObject, bFromShadow);
        }

        /// <summary>
        /// Whether the beam goes on without a kink at any vertex, within the tolerance.
        /// </summary>
        public unsafe bool IsContinuous(Tol tol)
        {
            return ASObjectsNative.AsObjPolyBeam_IsContinuous((ASObjectsAPI.PolyBeam*)m_pFilerObject, tol.Native);
        }
    }
}
