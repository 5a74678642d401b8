/*
 * Managed wrapper for a native building-structure object, built on ConstructionElement. It
 * identifies itself by the kBuildingStructureObject tag and hands visitors to
 * visit_BuildingStructureObject.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.BuildingStructure;

public class BuildingStructureObject : ConstructionElement
{
	public override FilerObject.eObjectType Type()
	{
		return FilerObject.eObjectType.kBuildingStructureObject;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool IsKindOf(FilerObject.eObjectType objType)
	{
		// An exact tag match returns true; otherwise the base classes decide, so a query for any
		// ancestor type also succeeds.
		if (objType == FilerObject.eObjectType.kBuildingStructureObject)
		{
			return true;
		}
		return base.IsKindOf(objType);
	}

	internal unsafe BuildingStructureObject(ASObjectsAPI.FilerObject* pTrueObj)
		: base(pTrueObj)
	{
	}

	internal BuildingStructureObject()
	{
	}

	private void Destroy()
	{
	}

	public override void Accept(IVisitor visitor)
	{
		visitor.visit_BuildingStructureObject(this);
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The finally block makes base.Dispose(true) run even if Destroy throws; a false flag
		// bypasses Destroy entirely.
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
