/*
 * Owns a pointer to a native UnwindedBeam and exposes its length, width, thickness, circumference,
 * area, weight and validity. Every getter copies the pointer to a local and returns 0.0 or false
 * when it is null. Each getter then calls GC.KeepAlive so the wrapper stays reachable until the
 * native call returns. The public constructors chain to a four-argument constructor, filling in
 * 0.0 and false for omitted values.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.Modeler;

namespace Autodesk.AdvanceSteel.Modelling;

public partial class UnwindedBeam : IDisposable
{
	private unsafe ASObjectsAPI.UnwindedBeam* m_pNative;

	public unsafe double Length
	{
		get
		{
			// With the null check, a released or never-set pointer reads as 0.0 instead of calling
			// into native code.
			ASObjectsAPI.UnwindedBeam* pNative = m_pNative;
			double result = 0.0;
			if (pNative != null)
			{
				result = ASObjectsAPI.UnwindedBeam.GetLength(pNative);
			}
			// Placed after GetLength so the wrapper cannot be collected while native code still
			// uses its pointer.
			GC.KeepAlive(this);
			return result;
		}
	}

	public unsafe double Width
	{
		get
		{
			ASObjectsAPI.UnwindedBeam* pNative = m_pNative;
			double result = 0.0;
			if (pNative != null)
			{
				result = ASObjectsAPI.UnwindedBeam.GetWidth(pNative);
			}
			GC.KeepAlive(this);
			return result;
		}
	}

	public unsafe double Thickness
	{
		get
		{
			ASObjectsAPI.UnwindedBeam* pNative = m_pNative;
			double result = 0.0;
			if (pNative != null)
			{
				result = ASObjectsAPI.UnwindedBeam.GetThickness(pNative);
			}
			GC.KeepAlive(this);
			return result;
		}
	}

	public unsafe bool ValidUnwinding
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			ASObjectsAPI.UnwindedBeam* pNative = m_pNative;
			bool result = false;
			if (pNative != null)
			{
				// A null pointer yields false, so a disposed wrapper reports the unwinding as
				// invalid.
				result = ASObjectsAPI.UnwindedBeam.IsValidUnwinding(pNative);
			}
			GC.KeepAlive(this);
			return result;
		}
	}

	public unsafe ASObjectsAPI.UnwindedBeam* Native => m_pNative;

	public UnwindedBeam(Beam beam, BodyContext.eBodyContext bodyContext, double dUnwindFactor)
		: this(beam, bodyContext, dUnwindFactor, false)
	{
	}

	public UnwindedBeam(Beam beam, BodyContext.eBodyContext bodyContext)
		: this(beam, bodyContext, 0.0, false)
	{
	}

	/// <summary>
	/// Uses the kExactDetailing body context and an unwind factor of 0.0.
	/// </summary>
	public UnwindedBeam(Beam beam)
		: this(beam, BodyContext.eBodyContext.kExactDetailing, 0.0, false)
	{
	}

	internal unsafe UnwindedBeam(ASObjectsAPI.UnwindedBeam* pUnwBeam)
	{
		// A null native pointer throws here, so wrappers built this way start with a live pointer.
		m_pNative = ((pUnwBeam != null) ? pUnwBeam : throw new ArgumentNullException("UnwindedBeam : FilerObject *pFilerObj is NULL"));
	}

	private void Destroy()
	{
		ReleaseNative();
	}

	public unsafe double GetCircumference()
	{
		ASObjectsAPI.UnwindedBeam* pNative = m_pNative;
		double result = 0.0;
		if (pNative != null)
		{
			result = ASObjectsAPI.UnwindedBeam.GetCircumference(pNative);
		}
		GC.KeepAlive(this);
		return result;
	}

	public unsafe double GetArea()
	{
		ASObjectsAPI.UnwindedBeam* pNative = m_pNative;
		double result = 0.0;
		if (pNative != null)
		{
			result = ASObjectsAPI.UnwindedBeam.GetArea(pNative);
		}
		GC.KeepAlive(this);
		return result;
	}

	public unsafe double GetWeight()
	{
		ASObjectsAPI.UnwindedBeam* pNative = m_pNative;
		double result = 0.0;
		if (pNative != null)
		{
			result = ASObjectsAPI.UnwindedBeam.GetWeight(pNative);
		}
		GC.KeepAlive(this);
		return result;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Destroy();
		}
		else
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		// Finalization is suppressed after explicit release, and KeepAlive holds the object until
		// Dispose(true) has finished.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
