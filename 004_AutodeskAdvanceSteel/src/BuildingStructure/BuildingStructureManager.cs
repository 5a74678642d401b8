/*
 * Wraps the native building-structure manager. A static getter fetches the native manager and
 * wraps it, and LinkObject hands a construction element and an open database to the native link
 * routine. Type and IsKindOf report the manager's tag, and Accept dispatches to its own visit
 * method.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.BuildingStructure;

public class BuildingStructureManager : ConstructionElement
{
	public override FilerObject.eObjectType Type()
	{
		return FilerObject.eObjectType.kBuildingStructureManager;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool IsKindOf(FilerObject.eObjectType objType)
	{
		if (objType == FilerObject.eObjectType.kBuildingStructureManager)
		{
			return true;
		}
		return base.IsKindOf(objType);
	}

	internal unsafe BuildingStructureManager(ASObjectsAPI.FilerObject* pTrueObj)
		: base(pTrueObj)
	{
	}

	internal BuildingStructureManager()
	{
	}

	public static unsafe BuildingStructureManager getBuildingStructureManager()
	{
		// Each call wraps the native pointer in a new managed object, so repeated calls return
		// separate wrappers. A null native result comes back as null rather than an exception.
		ASObjectsAPI.BuildingStructureManager* native = ASObjectsAPI.BuildingStructureManager.getBuildingStructureManager();
		if (native != null)
		{
			return new BuildingStructureManager((ASObjectsAPI.FilerObject*)native);
		}
		return null;
	}

	public static unsafe void LinkObject(ConstructionElement newObject, OpenDatabase database)
	{
		ASObjectsAPI.OpenDatabase* native = database.Native;
		// The element's filer-object pointer is cast to the native construction-element type, and
		// database.Native supplies the native database handle.
		ASObjectsAPI.BuildingStructureManager.linkObject((ASObjectsAPI.ConstructionElement*)newObject.GetFilerObject(), native);
	}

	public override void Accept(IVisitor visitor)
	{
		visitor.visit_BuildingStructureManager(this);
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		base.Dispose(disposing);
	}
}
