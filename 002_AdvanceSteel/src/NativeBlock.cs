/*
 * Declares a 32-byte sequential value type whose static Release passes an instance pointer to
 * Module1.hz.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct NativeBlock
{
    private long m_data;

    [SpecialName]
    public unsafe static void Release(NativeBlock* instance)
    {
        Module1.hz(instance);
    }
}
