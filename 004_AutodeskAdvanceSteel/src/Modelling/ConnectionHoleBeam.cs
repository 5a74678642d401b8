/*
 * Wraps a native connection hole on a beam, deriving from Connection.ConnectionHoleFeature. It
 * reports kConnectionHoleBeam and dispatches to visit_ConnectionHoleBeam.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;

namespace Autodesk.AdvanceSteel.Modelling;

public class ConnectionHoleBeam : Autodesk.AdvanceSteel.Connection.ConnectionHoleFeature
{
	public override FilerObject.eObjectType Type()
	{
		return FilerObject.eObjectType.kConnectionHoleBeam;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool IsKindOf(FilerObject.eObjectType objType)
	{
		if (objType == FilerObject.eObjectType.kConnectionHoleBeam)
		{
			return true;
		}
		return base.IsKindOf(objType);
	}

	/// <summary>
	/// This pointer constructor is the class's only constructor, so instances come from internal
	/// code wrapping an existing native object.
	/// </summary>
	internal unsafe ConnectionHoleBeam(ASObjectsAPI.FilerObject* pNative)
		: base(pNative)
	{
	}

	public override void Accept(IVisitor visitor)
	{
		visitor.visit_ConnectionHoleBeam(this);
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		base.Dispose(disposing);
	}
}
