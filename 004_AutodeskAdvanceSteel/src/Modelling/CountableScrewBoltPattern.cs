/*
 * Intermediate wrapper for countable screw-bolt patterns, reporting kCountableScrewBoltPattern and
 * dispatching to visit_CountableScrewBoltPattern.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;

namespace Autodesk.AdvanceSteel.Modelling;

public class CountableScrewBoltPattern : ScrewBoltPattern
{
	public override FilerObject.eObjectType Type()
	{
		return FilerObject.eObjectType.kCountableScrewBoltPattern;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool IsKindOf(FilerObject.eObjectType objType)
	{
		if (objType == FilerObject.eObjectType.kCountableScrewBoltPattern)
		{
			return true;
		}
		return base.IsKindOf(objType);
	}

	/// <summary>
	/// Both constructors are protected, so only subclasses such as FinitRectScrewBoltPattern,
	/// InfinitMidScrewBoltPattern and InfinitRectScrewBoltPattern build instances of it.
	/// </summary>
	protected unsafe CountableScrewBoltPattern(ASObjectsAPI.FilerObject* pTrueObj)
		: base(pTrueObj)
	{
	}

	protected CountableScrewBoltPattern()
	{
	}

	public override void Accept(IVisitor visitor)
	{
		visitor.visit_CountableScrewBoltPattern(this);
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Disposal goes straight to ScrewBoltPattern with the same flag.
		base.Dispose(disposing);
	}
}
