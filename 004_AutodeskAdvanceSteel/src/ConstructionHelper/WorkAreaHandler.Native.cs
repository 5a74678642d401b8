/*
 * Releases the native intermediary once and nulls the pointer, so later calls do nothing.
 */
namespace Autodesk.AdvanceSteel.ConstructionHelper
{
    public abstract partial class WorkAreaHandler
    {
        private unsafe void ReleaseNative()
        {
            if (m_pIntermediary != null)
            {
                ASObjectsAPI.WorkAreaHandlerCPP.Release(m_pIntermediary);
                m_pIntermediary = null;
            }
        }
    }
}
