/*
 * Wraps a native InfinitMidScrewBoltPattern as a CountableScrewBoltPattern subclass. It reports
 * kInfinitMidScrewBoltPattern and dispatches visitors to visit_InfinitMidScrewBoltPattern.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;

namespace Autodesk.AdvanceSteel.Modelling;

public class InfinitMidScrewBoltPattern : CountableScrewBoltPattern
{
	public override FilerObject.eObjectType Type()
	{
		return FilerObject.eObjectType.kInfinitMidScrewBoltPattern;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool IsKindOf(FilerObject.eObjectType objType)
	{
		// Its own tag returns true, and other tags climb to CountableScrewBoltPattern and
		// ScrewBoltPattern.
		if (objType == FilerObject.eObjectType.kInfinitMidScrewBoltPattern)
		{
			return true;
		}
		return base.IsKindOf(objType);
	}

	internal unsafe InfinitMidScrewBoltPattern(ASObjectsAPI.FilerObject* pTrueObj)
		: base(pTrueObj)
	{
	}

	internal InfinitMidScrewBoltPattern()
	{
	}

	private void Destroy()
	{
	}

	public override void Accept(IVisitor visitor)
	{
		visitor.visit_InfinitMidScrewBoltPattern(this);
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// When disposing, Destroy runs and base.Dispose(true) follows from finally; otherwise only
		// base.Dispose(false) runs.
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
