/*
 * Wraps a native building-structure manager list object as a construction element. It answers type
 * queries with its own tag and routes visitors to its visit method. Disposal runs the class's own
 * Destroy step before the base dispose.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.BuildingStructure;

public class BuildingStructureManagerListObject : ConstructionElement
{
	public override FilerObject.eObjectType Type()
	{
		return FilerObject.eObjectType.kBuildingStructureManagerListObject;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool IsKindOf(FilerObject.eObjectType objType)
	{
		if (objType == FilerObject.eObjectType.kBuildingStructureManagerListObject)
		{
			return true;
		}
		return base.IsKindOf(objType);
	}

	internal unsafe BuildingStructureManagerListObject(ASObjectsAPI.FilerObject* pTrueObj)
		: base(pTrueObj)
	{
	}

	internal BuildingStructureManagerListObject()
	{
	}

	private void Destroy()
	{
	}

	public override void Accept(IVisitor visitor)
	{
		visitor.visit_BuildingStructureManagerListObject(this);
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// On explicit disposal, base.Dispose(true) sits in finally so base cleanup still runs if
		// Destroy throws. The non-disposing path skips Destroy and goes straight to the base.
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
