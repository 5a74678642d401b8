/*
 * Exposes three boolean settings of a grating through the host's named string properties.
 */
using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.Modelling;

public partial class Grating
{
	public bool IsUsingStandardHatch
	{
		get { return GetFlag("useStandardHatch"); }
		set { SetFlag("useStandardHatch", value); }
	}

	public bool IsTopOnUpperPlane
	{
		get { return GetFlag("topOnUpperPlane"); }
		set { SetFlag("topOnUpperPlane", value); }
	}

	public bool IsMatCoatDbDefined
	{
		get { return GetFlag("matCoatDbDefined"); }
		set { SetFlag("matCoatDbDefined", value); }
	}

	/// <summary>
	/// Only the exact string True reads as true; any other text, including null or lowercase true,
	/// reads as false.
	/// </summary>
	private unsafe bool GetFlag(string name)
	{
		return ASObjectsNative.AsObjFilerObject_GetProperty(m_pFilerObject, name) == bool.TrueString;
	}

	private unsafe void SetFlag(string name, bool value)
	{
		// bool.ToString writes True or False, the spelling GetFlag checks, so values round-trip.
		ASObjectsNative.AsObjFilerObject_SetProperty(m_pFilerObject, name, value.ToString());
	}
}
