using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.Modelling
{
    public partial class PlateFeat
    {
        /// <summary>
        /// The plate that the feature belongs to; null when the host knows none.
        /// </summary>
        public unsafe PlateBase GetPlate(bool bFromShadow)
        {
            return FilerObject.GetFilerObject(ASObjectsNative.AsObjPlateFeat_GetPlate((ASObjectsAPI.PlateFeat*)m_pFilerObject, bFromShadow)) as PlateBase;
        }
    }
}
