using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.Runtime;

/// <summary>
/// The services' native layer: each function is one call into the host, or a native allocation.
/// </summary>
internal static unsafe partial class Module1
{
    internal static void* @new(ulong size)
    {
        return (void*)Marshal.AllocHGlobal((IntPtr)(long)size);
    }

    internal static void delete(void* block, ulong size)
    {
        Marshal.FreeHGlobal((IntPtr)block);
    }

    internal static AstDerivedDocument* oc(AstDerivedDocument* document)
    {
        return ASAPI.DerivedDocumentInfo.Source(document);
    }

    internal static ASAPI.DerivedDocumentInfo* od(ASAPI.DerivedDocumentInfo* block, AstDerivedDocument* document)
    {
        return ASAPI.DerivedDocumentInfo.Construct(block, document);
    }

    internal static void ob(ASAPI.DerivedDocumentInfo* info)
    {
        ASAPI.DerivedDocumentInfo.Destroy(info);
    }

    internal static int nx(ASAPI.DerivedDocumentInfo* info)
    {
        return ASAPI.DerivedDocumentInfo.GetApprovalStatus(info);
    }

    /// <summary>
    /// Marks an undo point in the current document.
    /// </summary>
    internal static void ov()
    {
        ASObjectsNative.AsObjDocument_MarkUndo();
    }

    internal static void lf(AstString* str)
    {
        ASObjectsNative.AsObjBlock_Clear(str, sizeof(AstString));
    }

    internal static void hz(NativeBlock* block)
    {
        ASObjectsNative.AsObjBlock_Clear(block, sizeof(NativeBlock));
    }
}
