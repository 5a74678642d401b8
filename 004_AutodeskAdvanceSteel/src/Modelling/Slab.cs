/*
 * Wraps a native slab as a PlateBase subclass, reporting kSlab and dispatching to visit_Slab.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;

namespace Autodesk.AdvanceSteel.Modelling;

public class Slab : PlateBase
{
	public override FilerObject.eObjectType Type()
	{
		return FilerObject.eObjectType.kSlab;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool IsKindOf(FilerObject.eObjectType objType)
	{
		if (objType == FilerObject.eObjectType.kSlab)
		{
			// Its own tag matches locally; every other tag defers to PlateBase.
			return true;
		}
		return base.IsKindOf(objType);
	}

	internal unsafe Slab(ASObjectsAPI.FilerObject* pTrueObj)
		: base(pTrueObj)
	{
	}

	internal Slab()
	{
	}

	private void Destroy()
	{
	}

	public override void Accept(IVisitor visitor)
	{
		visitor.visit_Slab(this);
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Destroy precedes base cleanup, and finally guarantees the base runs.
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
