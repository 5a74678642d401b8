/*
 * Holds a raw pointer to a native tree-node data object and hands it out through getAstTreeNode
 * for native calls. CreateNewNode asks the native side to create a node and wraps it. Both
 * disposal paths end in ReleaseNative.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AdvanceSteel.BuildingStructure;

public partial class BuildingStructureTreeObjectData : IDisposable
{
	private unsafe ASObjectsAPI.BuildingStructureTreeObjectData* m_pTrueObj;

	internal unsafe BuildingStructureTreeObjectData(ASObjectsAPI.BuildingStructureTreeObjectData* pTrueObj)
	{
		m_pTrueObj = pTrueObj;
	}

	private void Destroy()
	{
		ReleaseNative();
	}

	public static unsafe BuildingStructureTreeObjectData CreateNewNode()
	{
		return new BuildingStructureTreeObjectData(ASObjectsAPI.BuildingStructureTreeObjectData.Create());
	}

	public unsafe ASObjectsAPI.BuildingStructureTreeObjectData* getAstTreeNode()
	{
		return m_pTrueObj;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Destroy();
		}
		else
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		// Suppressing finalization avoids a second release, and KeepAlive holds the object
		// reachable until the release has run.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
