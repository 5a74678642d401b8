/*
 * Bridges managed objects and native data. Managed interfaces and lists are reachable from native
 * structs through a single 64-bit GCHandle slot at the start of each struct; every kind of slot is
 * used in the same order: Alloc, then Set, then Get or Read, then Free. Native entry arrays are
 * sized against fixed count limits before allocation, and pointer-sized arrays and strings are
 * released through Module1 helpers. Database and filer notifications are forwarded together with
 * the shared Module1.aai pointer. Dispatch and drawable queries get fixed answers.
 */
using Advance.AdvDataPanel;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.ConstructionTypes.ActiveConstructionElement;
using Autodesk.AdvanceSteel.DocumentManagement;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Returns the managed data-panel manager held by the slot. It works only after
    /// AllocAdvDataPanelHandle has filled the slot and before FreeAdvDataPanelHandle clears it. It
    /// gives null if SetAdvDataPanelManager has not yet stored an object.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe IAdvDataPanelManager GetAdvDataPanelManager(msclr.AdvPanelManagerHandle* a)
    {
        // The first eight bytes of the struct hold the raw handle value written by
        // AllocAdvDataPanelHandle.
        IntPtr ptr = new IntPtr(*((long*)a));
        // Turning a zero value back into a GCHandle throws InvalidOperationException, so a freed
        // or never-allocated slot fails here, not later.
        GCHandle handle = (GCHandle)ptr;
        return (IAdvDataPanelManager)handle.Target;
    }

    /// <summary>
    /// Has the same body as GetAdvDataPanelManager, so the two can be used interchangeably.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe IAdvDataPanelManager ReadAdvDataPanelManager(msclr.AdvPanelManagerHandle* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        IAdvDataPanelManager manager = (IAdvDataPanelManager)handle.Target;
        return manager;
    }

    /// <summary>
    /// Replaces the object the existing handle points to without allocating a new handle, so the
    /// slot value stays the same and copies of it see the new object.
    /// </summary>
    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe msclr.AdvPanelManagerHandle* SetAdvDataPanelManager(msclr.AdvPanelManagerHandle* a, IAdvDataPanelManager t)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        handle.Target = t;
        return a;
    }

    /// <summary>
    /// Releases the handle and then zeroes the slot, so a later Get on this slot throws instead of
    /// reading a released handle. Call it once per Alloc.
    /// </summary>
    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeAdvDataPanelHandle(msclr.AdvPanelManagerHandle* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        // Freeing has to happen before zeroing because the handle value is read from the slot.
        handle.Free();
        *((long*)a) = 0L;
    }

    /// <summary>
    /// Creates a handle whose target is null and stores its value in the slot. A Set call must
    /// follow before Get returns an object.
    /// </summary>
    [SecuritySafeCritical, DebuggerStepThrough]
    internal static unsafe msclr.AdvPanelManagerHandle* AllocAdvDataPanelHandle(msclr.AdvPanelManagerHandle* a)
    {
        IntPtr ptr = (IntPtr)GCHandle.Alloc(null);
        *((long*)a) = (long)ptr;
        return a;
    }

    /// <summary>
    /// Answers the dispatch type-info count query. With a valid out pointer it writes 1 and returns
    /// 0.
    /// </summary>
    internal static unsafe int GetTypeInfoCount(ATL.DispatchInfoA* a, uint* pctinfo)
    {
        // A null out pointer returns the fixed negative code and writes nothing.
        if (pctinfo == null)
        {
            int result = -2147467261;
            return result;
        }
        *((int*)pctinfo) = 1;
        return 0;
    }

    /// <summary>
    /// Stores hr in the first four bytes of the exception object and returns the same pointer, so
    /// the call can be chained into a throw or a further call.
    /// </summary>
    internal static unsafe ATL.CAtlException* SetExceptionHResult(ATL.CAtlException* a, int hr)
    {
        ATL.CAtlException* ptr = a;
        *((int*)ptr) = hr;
        return ptr;
    }

    /// <summary>
    /// Reads the string pointer from the first eight bytes of the entry and passes it to
    /// Module1.SysFreeString. The field keeps its value afterwards, so call this once per stored
    /// string.
    /// </summary>
    internal static unsafe void FreeDispIdString(ATL.CComTypeInfoHolder.stringdispid* a)
    {
        long num = *((long*)a);
        Module1.SysFreeString(num);
    }

    /// <summary>
    /// Same release path as FreeDispIdString, applied to the pointer at the start of the BSTR
    /// wrapper.
    /// </summary>
    internal static unsafe void FreeBstr(ATL.CComBSTR* a)
    {
        long num = *((long*)a);
        Module1.SysFreeString(num);
    }

    internal static unsafe void ClearComHolder(ATL.ComHolderA* a)
    {
    }

    /// <summary>
    /// Fills the out pointer through Module1.dli and returns 0 without looking at a result.
    /// </summary>
    internal static unsafe int GetRulePage(JointMgd2NativeProxy* a, AstSTEELAUTOMATIONLib.IRulePage** pVal)
    {
        Module1.dli(pVal);
        return 0;
    }

    /// <summary>
    /// Fills the out pointer through Module1.dlh and returns 0 without looking at a result.
    /// </summary>
    internal static unsafe int GetRulePagesGroup(JointMgd2NativeProxy* a, AstSTEELAUTOMATIONLib.IRulePagesGroup** PagesGroup)
    {
        Module1.dlh(PagesGroup);
        return 0;
    }

    /// <summary>
    /// Joint counterpart of GetAdvDataPanelManager: it reads the handle from the slot and casts its
    /// target to IJoint. An object of another type throws InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe IJoint GetJoint(msclr.JointHandle* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        return (IJoint)handle.Target;
    }

    /// <summary>
    /// Stores t as the target of the joint handle that is already allocated. AllocJointHandle must
    /// run first.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe msclr.JointHandle* SetJoint(msclr.JointHandle* a, IJoint t)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        handle.Target = t;
        return a;
    }

    /// <summary>
    /// Releases the joint handle and zeroes the slot so later reads fail fast.
    /// </summary>
    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeJointHandle(msclr.JointHandle* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *((long*)a) = 0L;
    }

    /// <summary>
    /// Starts the joint slot's life cycle with a handle to null.
    /// </summary>
    [DebuggerStepThrough, SecuritySafeCritical]
    internal static unsafe msclr.JointHandle* AllocJointHandle(msclr.JointHandle* a)
    {
        IntPtr ptr = (IntPtr)GCHandle.Alloc(null);
        *((long*)a) = (long)ptr;
        return a;
    }

    /// <summary>
    /// Same logic as GetTypeInfoCount for a different dispatch info type: null gives the negative
    /// code, anything else gets 1 and returns 0.
    /// </summary>
    internal static unsafe int GetTypeInfoCountB(ATL.DispatchInfoB* a, uint* pctinfo)
    {
        if (pctinfo == null)
        {
            int result = -2147467261;
            return result;
        }
        *((int*)pctinfo) = 1;
        return 0;
    }

    /// <summary>
    /// Third copy of the type-info count logic with identical results.
    /// </summary>
    internal static unsafe int GetTypeInfoCountC(ATL.DispatchInfoC* a, uint* pctinfo)
    {
        if (pctinfo == null)
        {
            int result = -2147467261;
            return result;
        }
        *((int*)pctinfo) = 1;
        return 0;
    }

    /// <summary>
    /// Releases a save-descriptor array only when its pointer is set. Both the holder and
    /// numElements are ignored.
    /// </summary>
    internal static unsafe void DestroySaveDescriptorArray(dr* a, ASObjectsAPI.FilerObjectSaveDescriptor*** curArray, int numElements)
    {
        // Reading the pointer slot as a long tests for null, so an empty array makes no call.
        if (*((long*)curArray) != 0L)
        {
            // Module1.dll gets the address of the pointer variable, not the array itself.
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetSaveDescriptorHolder(dr* _)
    {
    }

    /// <summary>
    /// Forwards the filer event to Module1.ceu together with the shared Module1.aai pointer. The
    /// observer argument itself is not used.
    /// </summary>
    internal static unsafe void NotifyDatabaseFiler(DbManObserver* _, AcDbDatabase* pDwg, AstFilerObject* pFiler)
    {
        Module1.ceu(Module1.aai, pDwg, pFiler);
    }

    /// <summary>
    /// Forwards the copy event, with source, destination and identifier map, to Module1.cev along
    /// with Module1.aai.
    /// </summary>
    internal static unsafe void NotifyDatabaseCopied(DbManObserver* _, AcDbDatabase* pDwgSource, AcDbDatabase* pDwgDest, ed* uidsMap)
    {
        Module1.cev(Module1.aai, pDwgSource, pDwgDest, uidsMap);
    }

    /// <summary>
    /// Delegates to DestroyEntryTreeA, which works on the same memory viewed as the wide-entry
    /// block.
    /// </summary>
    internal static unsafe void DestroyEntryListA(std.OpaqueBlock30* a)
    {
        Module1.DestroyEntryTreeA((std.OpaqueBlock07*)a);
    }

    /// <summary>
    /// Delegates to DestroyEntryTreeB for the 40-byte entry block.
    /// </summary>
    internal static unsafe void DestroyEntryListB(std.OpaqueBlock40* a)
    {
        Module1.DestroyEntryTreeB((std.OpaqueBlock08*)a);
    }

    /// <summary>
    /// Database reactor callbacks below accept their events and do nothing with them.
    /// </summary>
    internal static unsafe void OnDatabaseObjectEvent(DatabaseReactor* _, AcDbDatabase* dwg, AcDbObject* dbObj)
    {
    }

    internal static unsafe void OnDatabaseNamedEvent(DatabaseReactor* _, AcDbDatabase* dwg, char* name)
    {
    }

    internal static unsafe void OnDatabaseNamedResult(DatabaseReactor* _, AcDbDatabase* dwg, char* name, [MarshalAs(UnmanagedType.U1)] bool bSuccess)
    {
    }

    internal static unsafe void OnAppObjectsEvent(DatabaseReactor* _, AcDbDatabase* dwg, char* appname, ec* objects)
    {
    }

    /// <summary>
    /// Returns the shared Module1.aai pointer, the same value the two notification forwarders pass
    /// on.
    /// </summary>
    internal static unsafe DatabaseReactor* GetReactorInstance()
    {
        return Module1.aai;
    }

    /// <summary>
    /// Passes the same block to Module1.cfs twice under two pointer types.
    /// </summary>
    internal static unsafe void DestroyEntryTreeB(std.OpaqueBlock08* a)
    {
        Module1.cfs((std.OpaqueBlock26*)a, (std.ew*)a);
    }

    /// <summary>
    /// Wide-entry counterpart of DestroyEntryTreeB, passing the block twice to Module1.cfu.
    /// </summary>
    internal static unsafe void DestroyEntryTreeA(std.OpaqueBlock07* a)
    {
        Module1.cfu((std.OpaqueBlock28*)a, (std.ex*)a);
    }

    /// <summary>
    /// Returns the managed list of open databases held by the slot. The list object is returned
    /// directly, so changes to it are seen by every holder of the slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe List<OpenDatabase> GetOpenDatabaseList(msclr.OpaqueBlock03* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        return (List<OpenDatabase>)handle.Target;
    }

    /// <summary>
    /// Identical to GetOpenDatabaseList.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe List<OpenDatabase> ReadOpenDatabaseList(msclr.OpaqueBlock03* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        return (List<OpenDatabase>)handle.Target;
    }

    /// <summary>
    /// Frees the list handle and zeroes the slot. A copy made by CopyOpenDatabaseListHandle has its
    /// own handle and must be freed separately.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void FreeOpenDatabaseListHandle(msclr.OpaqueBlock03* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *((long*)a) = 0L;
    }

    /// <summary>
    /// Gives slot a a new handle to the same list that r refers to. The list itself is shared, not
    /// duplicated, and r must still hold a live handle.
    /// </summary>
    internal static unsafe msclr.OpaqueBlock03* CopyOpenDatabaseListHandle(msclr.OpaqueBlock03* a, msclr.OpaqueBlock03* r)
    {
        IntPtr source = new IntPtr(*((long*)r));
        GCHandle handle = (GCHandle)source;
        // A second, independent handle means freeing one slot leaves the other valid.
        IntPtr copy = (IntPtr)GCHandle.Alloc(handle.Target);
        *((long*)a) = (long)copy;
        return a;
    }

    internal static unsafe void ResetFaHolder(fa* _)
    {
    }

    /// <summary>
    /// Passes the list block to Module1.chc, the same helper DestroyFgList uses.
    /// </summary>
    internal static unsafe void DestroyFdList(std.OpaqueBlock19* a)
    {
        Module1.chc((std.OpaqueBlock04*)a);
    }

    /// <summary>
    /// Stores the pointer returned by Module1.cgy in the first eight bytes of the block.
    /// DestroyEntryTreeB later takes down this block.
    /// </summary>
    internal static unsafe void CreateEntryTreeB(std.OpaqueBlock08* a)
    {
        *((long*)a) = (long)Module1.cgy((std.ew*)a);
    }

    /// <summary>
    /// Wide-entry counterpart: the result of Module1.cgz goes into the block's first field.
    /// </summary>
    internal static unsafe void CreateEntryTreeA(std.OpaqueBlock07* a)
    {
        *((long*)a) = (long)Module1.cgz((std.ex*)a);
    }

    /// <summary>
    /// Shares the release helper Module1.chc with DestroyFdList.
    /// </summary>
    internal static unsafe void DestroyFgList(std.OpaqueBlock21* a)
    {
        Module1.chc((std.OpaqueBlock04*)a);
    }

    /// <summary>
    /// Returns the same count limit that AllocateEntryArray checks, so the value is a count of
    /// entries, not a byte size.
    /// </summary>
    internal static unsafe ulong GetMaxEntrySize(std.OpaqueBlock08* a)
    {
        return 461168601842738790UL;
    }

    /// <summary>
    /// Passes the list block to Module1.chm.
    /// </summary>
    internal static unsafe void DestroyFjList(std.OpaqueBlock22* a)
    {
        Module1.chm((std.OpaqueBlock05*)a);
    }

    /// <summary>
    /// Allocates raw memory for _Count entries of 40 bytes each and does not construct them.
    /// </summary>
    internal static unsafe std.OpaqueBlock16* AllocateEntryArray(std.ew* a, ulong _Count)
    {
        // 461168601842738790 × 40 = 18446744073709551600, which fits in a ulong, so this is the
        // largest count whose byte size can be represented. Larger counts go to Module1.cic.
        if (_Count > 461168601842738790UL)
        {
            Module1.cic();
        }
        // Example: 100 entries give 4000 bytes and go to Module1.@new; 103 entries give 4120 bytes
        // and go to Module1.cid.
        ulong num = _Count * 40UL;
        void* ptr;
        // A count of zero returns null without any allocation call.
        if (num == 0UL)
        {
            ptr = null;
        }
        else if (num >= 4096UL)
        {
            // Requests of 4096 bytes or more take a separate allocation path from small ones.
            ptr = Module1.cid(num);
        }
        else
        {
            ptr = Module1.@new(num);
        }
        return (std.OpaqueBlock16*)ptr;
    }

    /// <summary>
    /// Same scheme as AllocateEntryArray with 48-byte entries.
    /// </summary>
    internal static unsafe std.OpaqueBlock18* AllocateWideEntryArray(std.ex* a, ulong _Count)
    {
        // 384307168202282325 × 48 = 18446744073709551600, the largest product that still fits in a
        // ulong.
        if (_Count > 384307168202282325UL)
        {
            Module1.cic();
        }
        // Example: 85 entries give 4080 bytes and use Module1.@new; 86 entries give 4128 bytes and
        // use Module1.cid.
        ulong num = _Count * 48UL;
        void* ptr;
        if (num == 0UL)
        {
            ptr = null;
        }
        else if (num >= 4096UL)
        {
            ptr = Module1.cid(num);
        }
        else
        {
            ptr = Module1.@new(num);
        }
        return (std.OpaqueBlock18*)ptr;
    }

    /// <summary>
    /// Matches the limit checked in AllocateWideEntryArray.
    /// </summary>
    internal static unsafe ulong GetMaxWideEntryCount(std.OpaqueBlock07* a)
    {
        return 384307168202282325UL;
    }

    internal static unsafe void ResetGaHolder(ga* _)
    {
    }

    internal static unsafe void ResetGbHolder(gb* _)
    {
    }

    /// <summary>
    /// The typed Destroy*Array methods that follow share one pattern: a null array pointer is
    /// skipped, and otherwise the pointer's address goes to Module1.dll. numElements is never read.
    /// </summary>
    internal static unsafe void DestroyDoubleArray(gb* a, double** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetGoHolder(go* _)
    {
    }

    internal static unsafe void ResetGqHolder(gq* _)
    {
    }

    /// <summary>
    /// Same null-guarded release as DestroyDoubleArray, for an array of filer object pointers.
    /// </summary>
    internal static unsafe void DestroyFilerObjectArray(gt* a, ASObjectsAPI.FilerObject*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetGtHolder(gt* _)
    {
    }

    internal static unsafe void DestroyAstFilerObjectArray(gu* a, AstFilerObject*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetGuHolder(gu* _)
    {
    }

    internal static unsafe void ResetHjHolder(hj* _)
    {
    }

    internal static unsafe void ResetHkHolder(hk* _)
    {
    }

    internal static unsafe void DestroyHiArray(hl* a, hi*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetHlHolder(hl* _)
    {
    }

    internal static unsafe void DestroyHgArray(hk* a, hg** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void DestroyHgPointerArray(hm* a, hg*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }
    internal static unsafe void ResetHmHolder(hm* _)
    {
    }

    /// <summary>
    /// Delegates to DestroyHuList with the block reinterpreted.
    /// </summary>
    internal static unsafe void DestroyHqList(std.OpaqueBlock29* a)
    {
        Module1.DestroyHuList((std.OpaqueBlock06*)a);
    }

    /// <summary>
    /// Passes the block to Module1.cmg under two pointer types.
    /// </summary>
    internal static unsafe void DestroyHuList(std.OpaqueBlock06* a)
    {
        Module1.cmg((std.OpaqueBlock27*)a, (std.hy*)a);
    }

    /// <summary>
    /// Allocates the filer slot with a null target. SetFiler must run before GetFiler returns an
    /// object.
    /// </summary>
    [DebuggerStepThrough, SecuritySafeCritical]
    internal static unsafe msclr.FilerHandle* AllocFilerHandle(msclr.FilerHandle* a)
    {
        IntPtr ptr = (IntPtr)GCHandle.Alloc(null);
        *((long*)a) = (long)ptr;
        return a;
    }

    /// <summary>
    /// Reads the filer from the slot. This throws if the slot has been freed or zeroed.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe IFiler GetFiler(msclr.FilerHandle* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        return (IFiler)handle.Target;
    }

    /// <summary>
    /// Swaps the filer object behind the existing handle. The slot value does not change.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe msclr.FilerHandle* SetFiler(msclr.FilerHandle* a, IFiler t)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        handle.Target = t;
        return a;
    }

    /// <summary>
    /// Releases the filer handle and zeroes the slot. Call it once per AllocFilerHandle.
    /// </summary>
    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeFilerHandle(msclr.FilerHandle* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *((long*)a) = 0L;
    }

    /// <summary>
    /// Drawable queries return fixed answers: no trait bits here, no extents, no range, and
    /// geometry as the type.
    /// </summary>
    internal static unsafe uint GetDrawableTraits(AcGiDrawable* _, AcGiViewportDraw* A_0)
    {
        return 0U;
    }

    /// <summary>
    /// Returns false and leaves the extents untouched.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryGetDrawableExtents(AcGiDrawable* _, AcDbExtents* A_0)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryGetDrawableRange(AcGiDrawable* _, ulong A_0, ulong A_1, [MarshalAs(UnmanagedType.U1)] bool A_2)
    {
        return false;
    }

    /// <summary>
    /// Reports every drawable as kGeometry regardless of the object.
    /// </summary>
    internal static unsafe AcGiDrawable.DrawableType GetDrawableType(AcGiDrawable* _)
    {
        return AcGiDrawable.DrawableType.kGeometry;
    }

    /// <summary>
    /// A byte array needs no cast before the pointer's address is passed to Module1.dll.
    /// </summary>
    internal static unsafe void DestroyByteArray(ij* a, byte** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll(curArray);
        }
    }

    internal static unsafe void ResetIjHolder(ij* _)
    {
    }

    internal static unsafe void DestroyPlateFoldRelationArray(io* a, ASObjectsAPI.PlateFoldRelation*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }
    internal static unsafe void ResetIoHolder(io* _)
    {
    }

    internal static unsafe void DestroyPlateFoldArray(ip* a, ASObjectsAPI.PlateFold*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetIpHolder(ip* _)
    {
    }

    internal static unsafe void DestroyGridElementArray(iu* a, ASObjectsAPI.GridElement*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetIuHolder(iu* _)
    {
    }

    /// <summary>
    /// Material resolver slot, used with the same Alloc, Set, Get and Free order as the other
    /// handle slots.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe IMaterialResolver GetMaterialResolver(msclr.OpaqueBlock01* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        return (IMaterialResolver)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe IMaterialResolver ReadMaterialResolver(msclr.OpaqueBlock01* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        return (IMaterialResolver)handle.Target;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe msclr.OpaqueBlock01* SetMaterialResolver(msclr.OpaqueBlock01* a, IMaterialResolver t)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        handle.Target = t;
        return a;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeMaterialResolverHandle(msclr.OpaqueBlock01* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *((long*)a) = 0L;
    }

    /// <summary>
    /// Must run before SetMaterialResolver, which writes through the handle stored here.
    /// </summary>
    [SecuritySafeCritical, DebuggerStepThrough]
    internal static unsafe msclr.OpaqueBlock01* AllocMaterialResolverHandle(msclr.OpaqueBlock01* a)
    {
        IntPtr ptr = (IntPtr)GCHandle.Alloc(null);
        *((long*)a) = (long)ptr;
        return a;
    }

    internal static unsafe void ResetJbHolder(jb* _)
    {
    }

    /// <summary>
    /// Releases a GUID array only when its pointer is non-null.
    /// </summary>
    internal static unsafe void DestroyGuidArray(jc* a, _GUID** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetJcHolder(jc* _)
    {
    }

    internal static unsafe void ResetJdHolder(jd* _)
    {
    }

    internal static unsafe void DestroyDqArray(je* a, dq*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetJeHolder(je* _)
    {
    }

    internal static unsafe void DestroyNodeElemInfoArray(jk* a, ASObjectsAPI.NodeElemInfo*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetJkHolder(jk* _)
    {
    }

    internal static unsafe void DestroyAutoConstructionArray(jl* a, ASObjectsAPI.AutoConstructionObject*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetJlHolder(jl* _)
    {
    }

    internal static unsafe void DestroyNodeArray(jm* a, ASObjectsAPI.Node*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetJmHolder(jm* _)
    {
    }

    internal static unsafe void ResetJqHolder(jq* _)
    {
    }

    internal static unsafe void DestroyLocationArray(jy* a, AstRuleApplicabilityPropertyId.eLocation** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetJyHolder(jy* _)
    {
    }

    internal static unsafe void DestroyRuleApplicabilityDescriptorArray(jz* a, AstRuleApplicabilityObjectDescriptor*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetJzHolder(jz* _)
    {
    }

    internal static unsafe void ResetKdHolder(kd* _)
    {
    }

    internal static unsafe void DestroyConElementArray(kk* a, AstConElement*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }
    internal static unsafe void ResetKkHolder(kk* _)
    {
    }

    internal static unsafe void DestroyRuleApplicabilityConditionArray(kn* a, AstRuleApplicabilityCondition*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetKnHolder(kn* _)
    {
    }

    internal static unsafe void ResetKpHolder(kp* _)
    {
    }

    internal static unsafe void DestroyMainAliasArray(kv* a, ASObjectsAPI.MainAlias*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetKvHolder(kv* _)
    {
    }

    /// <summary>
    /// Validator slot: Get and Read share one body, and both throw once
    /// FreeConstructionValidatorHandle has zeroed the slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe IConstructionUpdateValidator GetConstructionUpdateValidator(msclr.ConstructionValidatorHandle* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        return (IConstructionUpdateValidator)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe IConstructionUpdateValidator ReadConstructionUpdateValidator(msclr.ConstructionValidatorHandle* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        return (IConstructionUpdateValidator)handle.Target;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe msclr.ConstructionValidatorHandle* SetConstructionUpdateValidator(msclr.ConstructionValidatorHandle* a, IConstructionUpdateValidator t)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        handle.Target = t;
        return a;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeConstructionValidatorHandle(msclr.ConstructionValidatorHandle* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *((long*)a) = 0L;
    }

    [DebuggerStepThrough, SecuritySafeCritical]
    internal static unsafe msclr.ConstructionValidatorHandle* AllocConstructionValidatorHandle(msclr.ConstructionValidatorHandle* a)
    {
        IntPtr ptr = (IntPtr)GCHandle.Alloc(null);
        *((long*)a) = (long)ptr;
        return a;
    }

    /// <summary>
    /// External resolver slot, following the same handle life cycle.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe IExternalElementResolver GetExternalElementResolver(msclr.ExternalResolverHandle* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        return (IExternalElementResolver)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe IExternalElementResolver ReadExternalElementResolver(msclr.ExternalResolverHandle* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        return (IExternalElementResolver)handle.Target;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe msclr.ExternalResolverHandle* SetExternalElementResolver(msclr.ExternalResolverHandle* a, IExternalElementResolver t)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        handle.Target = t;
        return a;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeExternalResolverHandle(msclr.ExternalResolverHandle* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *((long*)a) = 0L;
    }

    [DebuggerStepThrough, SecuritySafeCritical]
    internal static unsafe msclr.ExternalResolverHandle* AllocExternalResolverHandle(msclr.ExternalResolverHandle* a)
    {
        IntPtr ptr = (IntPtr)GCHandle.Alloc(null);
        *((long*)a) = (long)ptr;
        return a;
    }

    /// <summary>
    /// External element slot. A null target yields null rather than an exception.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe IExternalElement GetExternalElement(msclr.ExternalElementHandle* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        return (IExternalElement)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe IExternalElement ReadExternalElement(msclr.ExternalElementHandle* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        return (IExternalElement)handle.Target;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe msclr.ExternalElementHandle* SetExternalElement(msclr.ExternalElementHandle* a, IExternalElement t)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        handle.Target = t;
        return a;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeExternalElementHandle(msclr.ExternalElementHandle* a)
    {
        IntPtr ptr = new IntPtr(*((long*)a));
        GCHandle handle = (GCHandle)ptr;
        handle.Free();
        *((long*)a) = 0L;
    }

    [DebuggerStepThrough, SecuritySafeCritical]
    internal static unsafe msclr.ExternalElementHandle* AllocExternalElementHandle(msclr.ExternalElementHandle* a)
    {
        IntPtr ptr = (IntPtr)GCHandle.Alloc(null);
        *((long*)a) = (long)ptr;
        return a;
    }

    /// <summary>
    /// Same null-guarded release for an array of modeler pointers.
    /// </summary>
    internal static unsafe void DestroyModelerArray(ld* a, AstModeler*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetLdHolder(ld* _)
    {
    }

    /// <summary>
    /// Copies _SourceSize bytes with memmove after checking the arguments, and returns 0 on success
    /// or the errno value it set.
    /// </summary>
    internal static unsafe int SafeMemoryMove(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        // A zero-length copy succeeds before any pointer check, so null pointers are accepted when
        // nothing is copied.
        if (_SourceSize == 0UL)
        {
            return 0;
        }
        // A null destination sets errno 22, reports the invalid parameter and returns 22. A null
        // source does the same.
        if (_Destination == null)
        {
            *Module1._errno() = 22;
            Module1._invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *Module1._errno() = 22;
            Module1._invalid_parameter_noinfo();
            return 22;
        }
        // A destination smaller than the source sets errno 34 and copies nothing. Example:
        // destination 16 and source 24 returns 34.
        if (_DestinationSize < _SourceSize)
        {
            *Module1._errno() = 34;
            Module1._invalid_parameter_noinfo();
            return 34;
        }
        // memmove allows overlapping ranges, which CopyObjectIds depends on when copying within
        // one buffer.
        Module1.memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Copies nCount object ids into a buffer of nBufLen ids. The shifts by 3 turn id counts into
    /// bytes at 8 bytes per id.
    /// </summary>
    internal static unsafe void CopyObjectIds(AcDbObjectId* pDest, int nBufLen, AcDbObjectId* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        // A count of zero or less copies nothing.
        if (nCount > 0)
        {
            // Example: nCount 5 and nBufLen 10 give 40 source bytes and 80 destination bytes.
            // Overlapping copies within one buffer go through SafeMemoryMove.
            if (bSameBuffer)
            {
                Module1.SafeMemoryMove(pDest, (ulong)((long)nBufLen << 3), pSource, (ulong)((long)nCount << 3));
            }
            else
            {
                // Separate buffers are copied through Module1.ctk with the same byte sizes.
                Module1.ctk(pDest, (ulong)((long)nBufLen << 3), pSource, (ulong)((long)nCount << 3));
            }
        }
    }

    internal static unsafe void DestroyIntArray(df* a, int** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetDfHolder(df* _)
    {
    }

    internal static unsafe void DestroyConnectionHoleFeatureArray(lh* a, ASObjectsAPI.ConnectionHoleFeature*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetLhHolder(lh* _)
    {
    }

    internal static unsafe void DestroyConstructionElementArray(lj* a, ASObjectsAPI.ConstructionElement*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetLjHolder(lj* _)
    {
    }

    internal static unsafe void DestroyBuildingStructureObjectArray(lm* a, ASObjectsAPI.BuildingStructureObject*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetLmHolder(lm* _)
    {
    }

    internal static unsafe void DestroyBuildingStructureItemArray(lq* a, ASObjectsAPI.BuildingStructureItem*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetLqHolder(lq* _)
    {
    }

    internal static unsafe void DestroyBuildingStructureTreeArray(ls* a, ASObjectsAPI.BuildingStructureTreeObjectData*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetLsHolder(ls* _)
    {
    }

    internal static unsafe void DestroyOpenDatabaseArray(lu* a, ASObjectsAPI.OpenDatabase*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetLuHolder(lu* _)
    {
    }

    internal static unsafe void DestroyDocumentArray(lw* a, ASObjectsAPI.Document*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetLwHolder(lw* _)
    {
    }

    internal static unsafe void DestroyLevelObjectArray(ma* a, ASObjectsAPI.LevelObject*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetMaHolder(ma* _)
    {
    }

    internal static unsafe void DestroyWorkingPlaneArray(mb* a, ASObjectsAPI.WorkingPlane*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetMbHolder(mb* _)
    {
    }

    /// <summary>
    /// Zeroes the output pointer first, so a count of zero or less returns a null array.
    /// </summary>
    internal static unsafe void CreateMfArray(mg* a, mf** newArray, int numElements)
    {
        *((long*)newArray) = 0L;
        if (numElements > 0)
        {
            // Module1.dlk gets the count and 24 as its arguments, and its result is stored in the
            // caller's pointer before Module1.cwo runs.
            byte* ptr = Module1.dlk(numElements, 24UL);
            *((long*)newArray) = (long)ptr;
            // Module1.cwo then gets the holder, the new block and the count.
            Module1.cwo(a, (mf*)ptr, numElements);
        }
    }

    internal static unsafe void ResetMgHolder(mg* _)
    {
    }

    /// <summary>
    /// Counterpart to CreateMfArray: a null pointer, including the result of a zero-count create,
    /// makes no call.
    /// </summary>
    internal static unsafe void DestroyMfArray(mg* a, mf** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    /// <summary>
    /// Same release for an array of pointers to mf. The holder and count are unused.
    /// </summary>
    internal static unsafe void DestroyMfPointerArray(mh* a, mf*** curArray, int numElements)
    {
        if (*((long*)curArray) != 0L)
        {
            Module1.dll((byte**)curArray);
        }
    }

    internal static unsafe void ResetMhHolder(mh* _)
    {
    }
}
