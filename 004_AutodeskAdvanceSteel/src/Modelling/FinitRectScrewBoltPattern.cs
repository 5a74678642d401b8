/*
 * Wraps a native FinitRectScrewBoltPattern on top of CountableScrewBoltPattern. It reports
 * kFinitRectScrewBoltPattern and sends visitors to visit_FinitRectScrewBoltPattern.
 */
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;

namespace Autodesk.AdvanceSteel.Modelling;

public class FinitRectScrewBoltPattern : CountableScrewBoltPattern
{
	public override FilerObject.eObjectType Type()
	{
		return FilerObject.eObjectType.kFinitRectScrewBoltPattern;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool IsKindOf(FilerObject.eObjectType objType)
	{
		// Its own tag matches here; the base chain answers for kCountableScrewBoltPattern and
		// further ancestors.
		if (objType == FilerObject.eObjectType.kFinitRectScrewBoltPattern)
		{
			return true;
		}
		return base.IsKindOf(objType);
	}

	internal unsafe FinitRectScrewBoltPattern(ASObjectsAPI.FilerObject* pTrueObj)
		: base(pTrueObj)
	{
	}

	internal FinitRectScrewBoltPattern()
	{
	}

	private void Destroy()
	{
	}

	public override void Accept(IVisitor visitor)
	{
		visitor.visit_FinitRectScrewBoltPattern(this);
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Explicit disposal runs Destroy, then base.Dispose(true) in finally so base cleanup
		// survives an exception.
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
