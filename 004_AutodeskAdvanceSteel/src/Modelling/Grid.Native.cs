/*
 * Releases the native grid element once and clears the pointer, so repeat calls do nothing.
 */
namespace Autodesk.AdvanceSteel.Modelling
{
    public partial class GridElement
    {
        private unsafe void freeNativeObject()
        {
            if (m_natGridElement != null)
            {
                ASObjectsAPI.GridElement.Release(m_natGridElement);
                m_natGridElement = null;
            }
        }
    }
}
