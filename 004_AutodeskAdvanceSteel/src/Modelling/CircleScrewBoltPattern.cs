/*
 * Wraps a native circle screw-bolt pattern as a ScrewBoltPattern subclass. It reports
 * kCircleScrewBoltPattern and sends visitors to visit_CircleScrewBoltPattern.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;

namespace Autodesk.AdvanceSteel.Modelling;

public class CircleScrewBoltPattern : ScrewBoltPattern
{
	public override FilerObject.eObjectType Type()
	{
		return FilerObject.eObjectType.kCircleScrewBoltPattern;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool IsKindOf(FilerObject.eObjectType objType)
	{
		if (objType == FilerObject.eObjectType.kCircleScrewBoltPattern)
		{
			return true;
		}
		return base.IsKindOf(objType);
	}

	internal unsafe CircleScrewBoltPattern(ASObjectsAPI.FilerObject* pTrueObj)
		: base(pTrueObj)
	{
	}

	internal CircleScrewBoltPattern()
	{
	}

	public override void Accept(IVisitor visitor)
	{
		visitor.visit_CircleScrewBoltPattern(this);
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Passes the flag straight to the base, since this class adds no cleanup of its own.
		base.Dispose(disposing);
	}
}
