/*
 * Releases the native data once; clearing the pointer makes later calls do nothing.
 */
namespace Autodesk.AdvanceSteel.BuildingStructure;

public partial class BuildingStructureTreeObjectData
{
	private unsafe void ReleaseNative()
	{
		if (m_pTrueObj != null)
		{
			ASObjectsAPI.BuildingStructureTreeObjectData.Release(m_pTrueObj);
			m_pTrueObj = null;
		}
	}
}
