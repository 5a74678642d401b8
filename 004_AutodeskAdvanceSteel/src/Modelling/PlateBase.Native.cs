using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.Modelling
{
    public partial class PlateBase
    {
        /// <summary>
        /// The area of a face of the plate, which the host computes from its outline.
        /// </summary>
        public unsafe double GetArea(int nFace)
        {
            return ASObjectsNative.AsObjPlateBase_GetArea((ASObjectsAPI.PlateBase*)m_pFilerObject, nFace);
        }

        /// <summary>
        /// The weight, which the host computes from the area, the thickness and the density.
        /// </summary>
        public unsafe double GetWeight(int nWeightType)
        {
            return ASObjectsNative.AsObjPlateBase_GetWeight((ASObjectsAPI.PlateBase*)m_pFilerObject, nWeightType);
        }
    }
}
