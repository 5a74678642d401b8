/*
 * Wraps a native building-structure item as a managed construction element. It reports its own
 * object-type tag and sends visitors to the matching visit method. The level, model-view, group,
 * query and working-plane wrappers below all derive from it.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.BuildingStructure;

public class BuildingStructureItem : ConstructionElement
{
	public override FilerObject.eObjectType Type()
	{
		return FilerObject.eObjectType.kBuildingStructureItem;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool IsKindOf(FilerObject.eObjectType objType)
	{
		// An exact tag match answers true here; any other tag goes to the base chain, so ancestor
		// types also report true.
		if (objType == FilerObject.eObjectType.kBuildingStructureItem)
		{
			return true;
		}
		return base.IsKindOf(objType);
	}

	internal unsafe BuildingStructureItem(ASObjectsAPI.FilerObject* pTrueObj)
		: base(pTrueObj)
	{
	}

	internal BuildingStructureItem()
	{
	}

	public override void Accept(IVisitor visitor)
	{
		visitor.visit_BuildingStructureItem(this);
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		base.Dispose(disposing);
	}
}
