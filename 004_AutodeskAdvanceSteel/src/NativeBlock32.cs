/*
 * A fixed 32-byte native block with one declared long field, and a static InitializeNative that
 * passes the block's pointer to Module1.ctq.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.DotNetRoots.Units;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct NativeBlock32
{
	private long m_data;

	[SpecialName]
	public unsafe static void InitializeNative(NativeBlock32* block)
	{
		Module1.ctq(block);
	}
}
