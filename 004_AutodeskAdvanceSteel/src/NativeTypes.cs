using System.Runtime.CompilerServices;

#if !__BUILD_FOR_SMOKETEST__
// Unmanaged AstPropFilerJSONMarshaller
[NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 80)]
unsafe struct AstPropFilerJSONMarshaller
{
    unsafe long memory;
}

// Unmanaged AstPropFilerArray
[NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
unsafe struct AstPropFilerArray
{
    unsafe long memory;
}

// Unmanaged AstModelClosure
[NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 120)]
unsafe struct AstModelClosure
{
    unsafe long memory;
}

// Unmanaged AstModelClosureData
[NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)]
unsafe struct AstModelClosureData
{
    unsafe long memory;
}

// Unmanaged AstPropFilerJSMarshal
[NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
unsafe struct AstPropFilerJSMarshal
{
    unsafe long memory;
}
#endif
