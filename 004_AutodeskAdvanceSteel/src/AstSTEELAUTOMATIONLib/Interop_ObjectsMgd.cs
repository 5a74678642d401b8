/*
 * Declares value types marked with NativeCppClass, each laid out sequentially as exactly 8 bytes
 * holding one private 64-bit field. Managed code can hold, copy and pass these values, but no
 * member here reads or interprets the field, so any meaning lives on the native side. Being
 * internal, the types are usable only inside this assembly. They sit in the AstSTEELAUTOMATIONLib
 * namespace, so names such as IJoint, IRule and IStressModuleJoint do not collide with the
 * like-named interfaces under Autodesk.AdvanceSteel.ConstructionTypes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AstSTEELAUTOMATIONLib;

/// <summary>
/// NativeCppClass marks the struct as a native C++ class type, and the StructLayout Size of 8
/// equals the single long field, so the declared size and the field agree with no padding.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IGeomUtils
{
    /// <summary>
    /// Private and never read in this file; assigning or copying an IGeomUtils copies these 8 bytes
    /// as they are, with nothing checked or converted.
    /// </summary>
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IGrating
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IHRLJoint
{
    private long nativeData;
}
/// <summary>
/// Same 8-byte shape as the others, but it shares its simple name with the ConstructionTypes.IJoint
/// interface, so code that imports both namespaces must qualify which one it means.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IJoint
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IJointEffort
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IJointEfforts
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IJointLoadingCase
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IJointLoadingCases
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IJointTransfer
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct INodeStressAppModule
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IPlane
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IPlate
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IPlateFold
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IPlateFolded
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IPoint3d
{
    private long nativeData;
}
/// <summary>
/// Despite the array in its name, this is still one 8-byte value with a single field, not a managed
/// array of IPoint3d.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IPoint3dArray
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IPolyBeam
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IRole
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IRule
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IRulePage
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IRulePagesGroup
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IRulePagesGroupArray
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ISpecialPart
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IStraightBeam
{
    private long nativeData;
}
/// <summary>
/// Distinct from the ConstructionTypes.IStressModuleJoint interface; a value of this struct
/// implements nothing, so it cannot be used where that interface is expected.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IStressModuleJoint
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IStructuralBox
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IStructuralMultipleSimpleFrame
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IStructuralSingle3GFrameSymm
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IStructuralSingleSlopeFrame
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IStudShear
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ITaperedBeam
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ITaperedBeamData
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IUnfoldedBeam
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IUnitsManager
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IUserDefinedCS
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IUserDefinedPoint
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IVector3d
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IWeld
{
    private long nativeData;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IWeldStraight
{
    /// <summary>
    /// No constructors or methods are declared, so an IWeldStraight created in C# holds the default
    /// field value until another value is copied over it.
    /// </summary>
    private long nativeData;
}
