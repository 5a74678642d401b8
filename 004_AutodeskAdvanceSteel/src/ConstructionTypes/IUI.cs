using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using System.Runtime.InteropServices;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    /// <summary>
    /// User prompts for a rule. Each Acquire or Select reports its outcome in errCode, and the
    /// returned value is meaningful only when errCode is kUINormal.
    /// </summary>
    public interface IUI
    {
        /// <summary>
        /// The rubber-band start point and the result point can each be in WCS or the current UCS,
        /// as the two flags choose.
        /// </summary>
        public Point3d AcquirePoint([MarshalAs(UnmanagedType.U1)] bool bWithRubberBand, Point3d ptRubberStart, [MarshalAs(UnmanagedType.U1)] bool bRubberStartPtInWCS, [MarshalAs(UnmanagedType.U1)] bool bResPointInWCS, int nPrompt, out eUIErrorCodes errCode);

        public double AcquireDistance(int nPrompt, out eUIErrorCodes errCode);

        public double AcquireDouble(int nPrompt, out eUIErrorCodes errCode);

        public int AcquireInteger(int nPrompt, out eUIErrorCodes errCode);

        /// <summary>
        /// Reads a keyword option. It pairs with SetKeywords.
        /// </summary>
        public string AcquireUserOption(int nPrompt, out eUIErrorCodes errCode);

        [return: MarshalAs(UnmanagedType.U1)]
        public bool AcquireYesOrNo(int nPrompt, out eUIErrorCodes errCode);

        public FilerObject SelectObject(int nPrompt, [MarshalAs(UnmanagedType.U1)] bool bSingleClick, out eUIErrorCodes errCode);

        public FilerObject AcquireSingleObjectWithPoint(int nPrompt, out eUIErrorCodes errCode, out Point3d pickPoint);

        /// <summary>
        /// When the user types a keyword, errCode is kUIKwd and GetSelectedKeyword gives the
        /// choice.
        /// </summary>
        public FilerObject AcquireSingleObjectWithKeywords(int nPrompt, out eUIErrorCodes errCode);

        /// <summary>
        /// beamEnd reports which end of the beam was picked.
        /// </summary>
        public FilerObject AcquireBeamWithEnd(int nPrompt, out eUIErrorCodes errCode, out Beam.eEnd beamEnd);

        public FilerObject[] SelectObjects(int nPrompt, out eUIErrorCodes errCode);

        public void PrintMessage(int nPrompt);

        public void PrintStringMessage(string message);

        /// <summary>
        /// Passed by ref as an array of prompt ids for the allowed keywords.
        /// </summary>
        public void SetKeywords(ref int[] keywords);

        public int GetSelectedKeyword();

        public void ClearClassFilter();

        /// <summary>
        /// Set accepted classes here before a selection call. Clear them afterwards so they do not
        /// carry over to later prompts.
        /// </summary>
        public IClassTypeFilter ClassFilter { get; }

        public Matrix3d GetUCS();

        /// <summary>
        /// One-byte bool. When silent, the rule is expected to run without prompting.
        /// </summary>
        public void DoItSilently([MarshalAs(UnmanagedType.U1)] bool bSilent);

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsSilentMode();

        /// <summary>
        /// This method is obsolete.Due to the fact that asacquire static library is no longer linked to modules
        /// drivers shouldn't be acquired with IUI - use Joint driver pick functions instead
        /// </summary>
        public FilerObject[] Drivers { get; }

        /// <summary>
        /// This method is obsolete.Due to the fact that asacquire static library is no longer linked to modules
        /// drivers shouldn't be acquired with IUI - use Joint driver pick functions instead
        /// </summary>
        public Point3d[] DriversPoints { get; }
    }

    /// <summary>
    /// Outcome of a prompt. Only kUINormal carries a usable value. kUIKwd means a keyword was
    /// entered instead.
    /// </summary>
    public enum eUIErrorCodes
    {
        kUINormal = 0,
        kUIError = 1,
        kUICancel = 2,
        kUIRejected = 3,
        kUIKwd = 4,
        kUIInputTruncated = 5,
        kUINoResult = 6,
    }
}
