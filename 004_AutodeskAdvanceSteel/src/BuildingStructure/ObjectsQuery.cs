/*
 * Wraps a native objects query as a building-structure item, reporting kObjectsQuery and
 * dispatching to visit_ObjectsQuery. Its pointer constructor is public, so callers outside the
 * assembly can wrap a native filer object directly.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.BuildingStructure;

public class ObjectsQuery : BuildingStructureItem
{
	public override FilerObject.eObjectType Type()
	{
		return FilerObject.eObjectType.kObjectsQuery;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool IsKindOf(FilerObject.eObjectType objType)
	{
		if (objType == FilerObject.eObjectType.kObjectsQuery)
		{
			return true;
		}
		return base.IsKindOf(objType);
	}

	public unsafe ObjectsQuery(ASObjectsAPI.FilerObject* pFilerObj)
		: base(pFilerObj)
	{
	}

	internal ObjectsQuery()
	{
	}

	private void Destroy()
	{
	}

	public override void Accept(IVisitor visitor)
	{
		visitor.visit_ObjectsQuery(this);
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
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
