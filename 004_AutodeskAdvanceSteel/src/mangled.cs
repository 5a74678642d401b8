/*
 * Declares three fixed-size native-layout structs, each with a static ReleaseNative that passes an
 * instance pointer to a routine on Module1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct AstGeomPoint3d
{
	private double data;

	[SpecialName]
	public static unsafe void ReleaseNative(AstGeomPoint3d* instance)
	{
		Module1.dnf(instance);
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct AstGeomVector2d
{
	private long data;

	[SpecialName]
	public static unsafe void ReleaseNative(AstGeomVector2d* instance)
	{
		Module1.dnz(instance);
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct AstGeomVector3d
{
	private long data;

	[SpecialName]
	public static unsafe void ReleaseNative(AstGeomVector3d* instance)
	{
		Module1.dnr(instance);
	}
}
