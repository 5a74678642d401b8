/*
 * Wraps a native objects group as a building-structure item. It reports kObjectsGroup for type
 * checks and sends visitors to visit_ObjectsGroup.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.BuildingStructure;

public class ObjectsGroup : BuildingStructureItem
{
	public override FilerObject.eObjectType Type()
	{
		return FilerObject.eObjectType.kObjectsGroup;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool IsKindOf(FilerObject.eObjectType objType)
	{
		// Returns true for its own tag and defers every other tag to BuildingStructureItem and its
		// ancestors.
		if (objType == FilerObject.eObjectType.kObjectsGroup)
		{
			return true;
		}
		return base.IsKindOf(objType);
	}

	internal unsafe ObjectsGroup(ASObjectsAPI.FilerObject* pFilerObj)
		: base(pFilerObj)
	{
	}

	internal ObjectsGroup()
	{
	}

	private void Destroy()
	{
	}

	public override void Accept(IVisitor visitor)
	{
		visitor.visit_ObjectsGroup(this);
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The finally block keeps base.Dispose(true) running even if Destroy throws.
		if (disposing)
		{
			try
			{
				Destroy();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
