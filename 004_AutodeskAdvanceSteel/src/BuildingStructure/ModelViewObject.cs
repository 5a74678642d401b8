/*
 * Wraps a native model-view object as a building-structure item that also implements
 * ConstructionHelper.ICamera. It declares the enum used to classify model views. GetModelViewType
 * is virtual and answers kModelView here, so a subclass can report a different kind.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.BuildingStructure;

public partial class ModelViewObject : BuildingStructureItem, ConstructionHelper.ICamera
{
	public enum eModelViewType
	{
		kUnkType = 0,
		kModelView = 1,
		kLevel = 2,
		kAll = 3
	}

	public override FilerObject.eObjectType Type()
	{
		return FilerObject.eObjectType.kModelViewObject;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool IsKindOf(FilerObject.eObjectType objType)
	{
		if (objType == FilerObject.eObjectType.kModelViewObject)
		{
			return true;
		}
		return base.IsKindOf(objType);
	}

	internal unsafe ModelViewObject(ASObjectsAPI.FilerObject* pTrueObj)
		: base(pTrueObj)
	{
	}

	internal ModelViewObject()
	{
	}

	private void Destroy()
	{
	}

	/// <summary>
	/// Returns the fixed kModelView value without consulting the native object.
	/// </summary>
	public virtual eModelViewType GetModelViewType()
	{
		return eModelViewType.kModelView;
	}

	public override void Accept(IVisitor visitor)
	{
		visitor.visit_ModelViewObject(this);
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Explicit disposal calls Destroy, then base.Dispose(true) from finally; otherwise only
		// the base runs.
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
