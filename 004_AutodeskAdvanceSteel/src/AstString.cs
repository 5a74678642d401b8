/*
 * A fixed 64-byte value type holding one long field, with a static Destroy that passes a raw
 * pointer to Module1.dme; Size = 64 reserves the whole block.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.DotNetRoots.Units;

[StructLayout(LayoutKind.Sequential, Size = 64)]
[CLSCompliant(false)]
[UnsafeValueType]
[NativeCppClass]
public struct AstString
{
	private long m_data;

	[SpecialName]
	public unsafe static void Destroy(AstString* str)
	{
		Module1.dme(str);
	}
}
