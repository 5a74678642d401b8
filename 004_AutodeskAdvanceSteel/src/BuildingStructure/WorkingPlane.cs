/*
 * Wraps a native working plane as a building-structure item. It identifies itself with
 * kWorkingPlane and dispatches visitors to visit_WorkingPlane.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.BuildingStructure;

public class WorkingPlane : BuildingStructureItem
{
	public override FilerObject.eObjectType Type()
	{
		return FilerObject.eObjectType.kWorkingPlane;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool IsKindOf(FilerObject.eObjectType objType)
	{
		if (objType == FilerObject.eObjectType.kWorkingPlane)
		{
			return true;
		}
		return base.IsKindOf(objType);
	}

	internal unsafe WorkingPlane(ASObjectsAPI.FilerObject* pTrueObj)
		: base(pTrueObj)
	{
	}

	internal WorkingPlane()
	{
	}

	private void Destroy()
	{
	}

	public override void Accept(IVisitor visitor)
	{
		visitor.visit_WorkingPlane(this);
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
