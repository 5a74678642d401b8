/*
 * Wraps a native grating as a Plate subclass and declares the enums for connector and grating
 * kinds. Create builds a native grating from a 3D polyline and wraps it. The three Set methods
 * each switch one flag on and never off.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;

namespace Autodesk.AdvanceSteel.Modelling;

public partial class Grating : Plate
{
	public enum eConnectorType
	{
		kNone = 0,
		kDatabaseDefined = 1,
		kCustom = 2,
		kFromList = 3
	}

	public enum eGratingType
	{
		kStandard = 0,
		kVariable = 1,
		kBar = 2
	}

	public override FilerObject.eObjectType Type()
	{
		return FilerObject.eObjectType.kGrating;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool IsKindOf(FilerObject.eObjectType objType)
	{
		if (objType == FilerObject.eObjectType.kGrating)
		{
			return true;
		}
		return base.IsKindOf(objType);
	}

	internal unsafe Grating(ASObjectsAPI.FilerObject* pTrueObj)
		: base(pTrueObj)
	{
	}

	internal Grating()
	{
	}

	private void Destroy()
	{
	}

	public static unsafe Grating Create(Polyline3d poly)
	{
		Grating grating = null;
		// poly.Native is cast to the geometry polyline pointer the native Create expects. A null
		// poly fails on this member access.
		ASObjectsAPI.Grating* native = ASObjectsAPI.Grating.Create((AstGeomPolyline3d*)poly.Native);
		// A null native result leaves grating null, so callers get null rather than an exception
		// when native creation fails.
		if (native != null)
		{
			grating = new Grating((ASObjectsAPI.FilerObject*)native);
		}
		return grating;
	}

	/// <summary>
	/// Only ever sets IsUsingStandardHatch to true.
	/// </summary>
	public void SetUseStandardHatch()
	{
		IsUsingStandardHatch = true;
	}

	public void SetTopOnUpperPlane()
	{
		IsTopOnUpperPlane = true;
	}

	public void SetMatCoatDbDefined()
	{
		IsMatCoatDbDefined = true;
	}

	public override void Accept(IVisitor visitor)
	{
		visitor.visit_Grating(this);
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Destroy runs before base cleanup, which finally keeps running if Destroy throws.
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
