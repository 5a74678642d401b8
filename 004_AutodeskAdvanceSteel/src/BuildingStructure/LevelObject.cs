/*
 * Wraps a native level object as a building-structure item, reporting kLevelObject and routing
 * visitors to visit_LevelObject. Its pointer constructor is public rather than internal, so code
 * outside the assembly can wrap an existing native filer object.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.BuildingStructure;

public class LevelObject : BuildingStructureItem
{
	public override FilerObject.eObjectType Type()
	{
		return FilerObject.eObjectType.kLevelObject;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool IsKindOf(FilerObject.eObjectType objType)
	{
		if (objType == FilerObject.eObjectType.kLevelObject)
		{
			return true;
		}
		return base.IsKindOf(objType);
	}

	public unsafe LevelObject(ASObjectsAPI.FilerObject* pTrueObj)
		: base(pTrueObj)
	{
	}

	internal LevelObject()
	{
	}

	private void Destroy()
	{
	}

	public override void Accept(IVisitor visitor)
	{
		visitor.visit_LevelObject(this);
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Destroy runs first, with base cleanup in finally so it happens even on an exception.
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
