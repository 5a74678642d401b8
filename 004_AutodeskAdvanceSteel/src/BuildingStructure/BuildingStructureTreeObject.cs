/*
 * Wraps a native building-structure tree object as a construction element. It reports
 * kBuildingStructureTreeObject from Type and IsKindOf, and passes itself to
 * visit_BuildingStructureTreeObject on Accept.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.BuildingStructure;

public class BuildingStructureTreeObject : ConstructionElement
{
	public override FilerObject.eObjectType Type()
	{
		return FilerObject.eObjectType.kBuildingStructureTreeObject;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool IsKindOf(FilerObject.eObjectType objType)
	{
		// Only its own tag is matched locally; every other tag falls through to
		// ConstructionElement's check.
		if (objType == FilerObject.eObjectType.kBuildingStructureTreeObject)
		{
			return true;
		}
		return base.IsKindOf(objType);
	}

	internal unsafe BuildingStructureTreeObject(ASObjectsAPI.FilerObject* pTrueObj)
		: base(pTrueObj)
	{
	}

	internal BuildingStructureTreeObject()
	{
	}

	private void Destroy()
	{
	}

	public override void Accept(IVisitor visitor)
	{
		visitor.visit_BuildingStructureTreeObject(this);
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Destroy runs before base cleanup, and the try/finally keeps base.Dispose(true) running
		// if Destroy fails.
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
