/*
 * Declares a 64-byte sequential value type whose static Release passes an instance pointer to
 * Module1.lf.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
[UnsafeValueType]
internal struct AstString
{
    private long m_data;

    [SpecialName]
    public unsafe static void Release(AstString* instance)
    {
        Module1.lf(instance);
    }
}
