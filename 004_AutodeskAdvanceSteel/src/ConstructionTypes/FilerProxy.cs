/*
 * Opaque native value reserving 32 bytes, of which only the first 8 are a declared field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct FilerProxy
    {
        private long nativeData;
    }
}
