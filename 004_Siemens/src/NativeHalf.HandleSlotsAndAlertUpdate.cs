/*
 * Links native structs to managed objects through GCHandles, and turns property and alert-handle
 * changes into lists of datapoint writes. Each ...Ref or struct pointer keeps a 64-bit GCHandle
 * value in its first eight bytes. AllocateNativeHandle creates the handle and stores it there.
 * GetNativeHandleTarget and ReadNativeHandleTarget cast its target back to the managed type,
 * SetNativeHandleTarget swaps the target in place, and FreeNativeHandle releases the handle and
 * zeroes the slot, so a slot must be allocated before any other call and is finished after Free.
 * encodeAlertVarsIntoHashTables and FuncKitApply both append DpVariant entries to the shared arr
 * buckets 0 to 3, creating most buckets on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Pvss.Mgr;
using Siemens.Pvss.Mgr.Dp;
using Siemens.Pvss.Mgr.Intern;
using Siemens.Pvss.Types;
using Siemens.Gms.Mgr.Func;
using System.Globalization;

internal partial class NativeHalf
{
    /// <summary>
    /// Replaces the object behind the handle already stored in e; the slot keeps the same handle
    /// value, so anyone reading the slot afterwards gets t.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe DelFunctionDpArrayRef* SetNativeHandleTarget(DelFunctionDpArrayRef* e, DelFunctionDp[] t)
    {
        // The first eight bytes of the struct are reinterpreted as the handle value; a zero slot,
        // as left by FreeNativeHandle, makes this conversion throw InvalidOperationException.
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Target = t;
        return e;
    }
    /// <summary>
    /// Releases the handle so the array is no longer kept alive by it, then zeroes the slot; a
    /// second call on the same slot fails at the conversion because it sees zero.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void FreeNativeHandle(DelFunctionDpArrayRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        // Free has to run before the slot is cleared, because the slot is the only place the
        // handle value is read from.
        gcHandle.Free();
        *(long*)e = 0L;
    }
    /// <summary>
    /// Creates a handle that keeps t alive and writes its value into e, overwriting the slot
    /// without looking at what it held.
    /// </summary>
    internal static unsafe DelFunctionDpArrayRef* AllocateNativeHandle(DelFunctionDpArrayRef* e, DelFunctionDp[] t)
    {
        // GCHandle.Alloc(object) makes a Normal handle, not a pinned one: t stays reachable but
        // may still be moved, and only the handle value, never an address of t, goes into native
        // memory.
        var gcHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(long*)e = ((global::System.IntPtr)gcHandle).ToInt64();
        return e;
    }
    /// <summary>
    /// Returns the stack behind the slot's handle; the cast throws InvalidCastException if the
    /// handle was given an object of another type, and yields null if the target is null.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe Stack<DpIdentifier> GetNativeHandleTarget(DpIdentifierStackRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (Stack<DpIdentifier>)gcHandle.Target;
    }
    /// <summary>
    /// Performs the same conversion and cast as GetNativeHandleTarget for this slot type and
    /// returns the same object.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe Stack<DpIdentifier> ReadNativeHandleTarget(DpIdentifierStackRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (Stack<DpIdentifier>)gcHandle.Target;
    }
    /// <summary>
    /// Swapping the target lets the slot point at a different stack without freeing and
    /// reallocating the handle.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe DpIdentifierStackRef* SetNativeHandleTarget(DpIdentifierStackRef* e, Stack<DpIdentifier> t)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Target = t;
        return e;
    }
    /// <summary>
    /// After this call the slot reads zero, so further Get, Read or Set calls on it throw until
    /// AllocateNativeHandle runs again.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void FreeNativeHandle(DpIdentifierStackRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Free();
        *(long*)e = 0L;
    }
    /// <summary>
    /// Each call makes a new handle; calling it twice on one slot leaves the first handle
    /// unreferenced by the slot.
    /// </summary>
    internal static unsafe DpIdentifierStackRef* AllocateNativeHandle(DpIdentifierStackRef* e, Stack<DpIdentifier> t)
    {
        var gcHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(long*)e = ((global::System.IntPtr)gcHandle).ToInt64();
        return e;
    }
    /// <summary>
    /// Returns the DpVariant array behind the handle in e; the slot must have been filled by
    /// AllocateNativeHandle and not yet freed.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe DpVariant[] GetNativeHandleTarget(DpVariantArrayRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (DpVariant[])gcHandle.Target;
    }
    /// <summary>
    /// Identical in effect to GetNativeHandleTarget for DpVariantArrayRef.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe DpVariant[] ReadNativeHandleTarget(DpVariantArrayRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (DpVariant[])gcHandle.Target;
    }
    /// <summary>
    /// The array reference itself is stored, so later changes to t's elements are seen through the
    /// slot.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe DpVariantArrayRef* SetNativeHandleTarget(DpVariantArrayRef* e, DpVariant[] t)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Target = t;
        return e;
    }
    /// <summary>
    /// Ends the handle for a DpVariantArrayRef slot and leaves zero behind as the marker of a
    /// released slot.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeNativeHandle(DpVariantArrayRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Free();
        *(long*)e = 0L;
    }
    /// <summary>
    /// Stores a new handle to the DpVariant array t in e and returns e, so calls can be chained on
    /// the pointer.
    /// </summary>
    internal static unsafe DpVariantArrayRef* AllocateNativeHandle(DpVariantArrayRef* e, DpVariant[] t)
    {
        var gcHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(long*)e = ((global::System.IntPtr)gcHandle).ToInt64();
        return e;
    }
    /// <summary>
    /// Returns the DpIdentifier array behind the slot, following the same slot layout as the other
    /// ref types.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe DpIdentifier[] GetNativeHandleTarget(DpIdentifierArrayRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (DpIdentifier[])gcHandle.Target;
    }
    /// <summary>
    /// Same result as GetNativeHandleTarget for DpIdentifierArrayRef.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe DpIdentifier[] ReadNativeHandleTarget(DpIdentifierArrayRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (DpIdentifier[])gcHandle.Target;
    }
    /// <summary>
    /// Points the existing DpIdentifierArrayRef handle at t; the handle value in the slot is
    /// unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe DpIdentifierArrayRef* SetNativeHandleTarget(DpIdentifierArrayRef* e, DpIdentifier[] t)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Target = t;
        return e;
    }
    /// <summary>
    /// Frees the DpIdentifierArrayRef handle and clears the eight slot bytes.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeNativeHandle(DpIdentifierArrayRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Free();
        *(long*)e = 0L;
    }
    /// <summary>
    /// Writes a fresh handle for t into the DpIdentifierArrayRef slot.
    /// </summary>
    internal static unsafe DpIdentifierArrayRef* AllocateNativeHandle(DpIdentifierArrayRef* e, DpIdentifier[] t)
    {
        var gcHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(long*)e = ((global::System.IntPtr)gcHandle).ToInt64();
        return e;
    }
    /// <summary>
    /// Returns the AllDpImport object held by the slot's handle, cast from object.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe AllDpImport GetNativeHandleTarget(AllDpImportRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (AllDpImport)gcHandle.Target;
    }
    /// <summary>
    /// Same conversion and cast as GetNativeHandleTarget for AllDpImportRef.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe AllDpImport ReadNativeHandleTarget(AllDpImportRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (AllDpImport)gcHandle.Target;
    }
    /// <summary>
    /// Retargets the AllDpImportRef handle to t without touching the slot bytes.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe AllDpImportRef* SetNativeHandleTarget(AllDpImportRef* e, AllDpImport t)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Target = t;
        return e;
    }
    /// <summary>
    /// Releases the AllDpImportRef handle; the zeroed slot must be allocated again before reuse.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeNativeHandle(AllDpImportRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Free();
        *(long*)e = 0L;
    }
    /// <summary>
    /// Allocates a handle for the AllDpImport instance t and records it in the slot.
    /// </summary>
    internal static unsafe AllDpImportRef* AllocateNativeHandle(AllDpImportRef* e, AllDpImport t)
    {
        var gcHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(long*)e = ((global::System.IntPtr)gcHandle).ToInt64();
        return e;
    }
    /// <summary>
    /// Returns the InvSrvDpImport object behind the slot's handle.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe InvSrvDpImport GetNativeHandleTarget(InvSrvDpImportRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (InvSrvDpImport)gcHandle.Target;
    }
    /// <summary>
    /// Same result as GetNativeHandleTarget for InvSrvDpImportRef.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe InvSrvDpImport ReadNativeHandleTarget(InvSrvDpImportRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (InvSrvDpImport)gcHandle.Target;
    }
    /// <summary>
    /// Retargets the InvSrvDpImportRef handle to t.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe InvSrvDpImportRef* SetNativeHandleTarget(InvSrvDpImportRef* e, InvSrvDpImport t)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Target = t;
        return e;
    }
    /// <summary>
    /// Frees the InvSrvDpImportRef handle, then zeroes the slot.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void FreeNativeHandle(InvSrvDpImportRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Free();
        *(long*)e = 0L;
    }
    /// <summary>
    /// Stores a new handle to t in the InvSrvDpImportRef slot.
    /// </summary>
    internal static unsafe InvSrvDpImportRef* AllocateNativeHandle(InvSrvDpImportRef* e, InvSrvDpImport t)
    {
        var gcHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(long*)e = ((global::System.IntPtr)gcHandle).ToInt64();
        return e;
    }
    /// <summary>
    /// Returns the List&lt;DpVariant&gt; behind the slot; null is possible when the slot came from
    /// the parameterless AllocateNativeHandle and was never set.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe List<DpVariant> GetNativeHandleTarget(DpVariantListRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (List<DpVariant>)gcHandle.Target;
    }
    /// <summary>
    /// Same result as GetNativeHandleTarget for DpVariantListRef.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe List<DpVariant> ReadNativeHandleTarget(DpVariantListRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (List<DpVariant>)gcHandle.Target;
    }
    /// <summary>
    /// Fills or replaces the list behind a DpVariantListRef slot, including one created with a null
    /// target.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe DpVariantListRef* SetNativeHandleTarget(DpVariantListRef* e, List<DpVariant> t)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Target = t;
        return e;
    }
    /// <summary>
    /// Frees the DpVariantListRef handle and clears the slot.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeNativeHandle(DpVariantListRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Free();
        *(long*)e = 0L;
    }
    /// <summary>
    /// Stores a handle to the list t in the slot; the list itself is shared, not copied into native
    /// memory.
    /// </summary>
    internal static unsafe DpVariantListRef* AllocateNativeHandle(DpVariantListRef* e, List<DpVariant> t)
    {
        var gcHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(long*)e = ((global::System.IntPtr)gcHandle).ToInt64();
        return e;
    }
    /// <summary>
    /// Allocates a handle whose target is null, giving the slot a valid handle that
    /// SetNativeHandleTarget can fill later; until then Get and Read return null.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe DpVariantListRef* AllocateNativeHandle(DpVariantListRef* e)
    {
        var gcHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)e = ((global::System.IntPtr)gcHandle).ToInt64();
        return e;
    }
    /// <summary>
    /// Returns the array of name and Variant pairs behind a PaddedBlock8Alt slot, which uses the
    /// same eight-byte handle layout.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe Tuple<string, Siemens.Pvss.Types.Variant>[] GetNativeHandleTarget(PaddedBlock8Alt* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (Tuple<string, Siemens.Pvss.Types.Variant>[])gcHandle.Target;
    }
    /// <summary>
    /// Retargets the PaddedBlock8Alt handle to the pair array t.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe PaddedBlock8Alt* SetNativeHandleTarget(PaddedBlock8Alt* e, Tuple<string, Siemens.Pvss.Types.Variant>[] t)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Target = t;
        return e;
    }
    /// <summary>
    /// Frees the PaddedBlock8Alt handle and zeroes its first eight bytes.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeNativeHandle(PaddedBlock8Alt* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Free();
        *(long*)e = 0L;
    }
    /// <summary>
    /// Writes a new handle to the pair array t into the PaddedBlock8Alt slot.
    /// </summary>
    internal static unsafe PaddedBlock8Alt* AllocateNativeHandle(PaddedBlock8Alt* e, Tuple<string, Siemens.Pvss.Types.Variant>[] t)
    {
        var gcHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(long*)e = ((global::System.IntPtr)gcHandle).ToInt64();
        return e;
    }
    /// <summary>
    /// Returns the Function object held through a ScannerState slot.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Gms.Mgr.Func.Function GetNativeHandleTarget(ScannerState* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (Siemens.Gms.Mgr.Func.Function)gcHandle.Target;
    }
    /// <summary>
    /// Retargets the ScannerState handle to the Function t.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ScannerState* SetNativeHandleTarget(ScannerState* e, Siemens.Gms.Mgr.Func.Function t)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Target = t;
        return e;
    }
    /// <summary>
    /// Frees the ScannerState handle and zeroes the slot.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeNativeHandle(ScannerState* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Free();
        *(long*)e = 0L;
    }
    /// <summary>
    /// Stores a handle to the Function t in the ScannerState slot.
    /// </summary>
    internal static unsafe ScannerState* AllocateNativeHandle(ScannerState* e, Siemens.Gms.Mgr.Func.Function t)
    {
        var gcHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(long*)e = ((global::System.IntPtr)gcHandle).ToInt64();
        return e;
    }
    /// <summary>
    /// Returns the DpIdentifierClientMessage behind a ClientMessageRef slot.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe DpIdentifierClientMessage GetNativeHandleTarget(ClientMessageRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (DpIdentifierClientMessage)gcHandle.Target;
    }
    /// <summary>
    /// Same result as GetNativeHandleTarget for ClientMessageRef.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe DpIdentifierClientMessage ReadNativeHandleTarget(ClientMessageRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (DpIdentifierClientMessage)gcHandle.Target;
    }
    /// <summary>
    /// Retargets the ClientMessageRef handle to t.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe ClientMessageRef* SetNativeHandleTarget(ClientMessageRef* e, DpIdentifierClientMessage t)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Target = t;
        return e;
    }
    /// <summary>
    /// Frees the ClientMessageRef handle and clears its slot.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void FreeNativeHandle(ClientMessageRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Free();
        *(long*)e = 0L;
    }
    /// <summary>
    /// Writes a new handle to the message t into the ClientMessageRef slot.
    /// </summary>
    internal static unsafe ClientMessageRef* AllocateNativeHandle(ClientMessageRef* e, DpIdentifierClientMessage t)
    {
        var gcHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(long*)e = ((global::System.IntPtr)gcHandle).ToInt64();
        return e;
    }
    /// <summary>
    /// Returns the List&lt;VariantString&gt; behind the slot's handle.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe List<VariantString> GetNativeHandleTarget(VariantStringListRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (List<VariantString>)gcHandle.Target;
    }
    /// <summary>
    /// Same result as GetNativeHandleTarget for VariantStringListRef.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe List<VariantString> ReadNativeHandleTarget(VariantStringListRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (List<VariantString>)gcHandle.Target;
    }
    /// <summary>
    /// Retargets the VariantStringListRef handle to the list t.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe VariantStringListRef* SetNativeHandleTarget(VariantStringListRef* e, List<VariantString> t)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Target = t;
        return e;
    }
    /// <summary>
    /// Frees the VariantStringListRef handle and zeroes its slot.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeNativeHandle(VariantStringListRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Free();
        *(long*)e = 0L;
    }
    /// <summary>
    /// Stores a handle to the list t in the VariantStringListRef slot.
    /// </summary>
    internal static unsafe VariantStringListRef* AllocateNativeHandle(VariantStringListRef* e, List<VariantString> t)
    {
        var gcHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(long*)e = ((global::System.IntPtr)gcHandle).ToInt64();
        return e;
    }
    /// <summary>
    /// Returns the IInvCascadeServerDpCreate implementation behind the slot; the cast accepts any
    /// object that implements the interface.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe IInvCascadeServerDpCreate GetNativeHandleTarget(InvCascadeCreateRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (IInvCascadeServerDpCreate)gcHandle.Target;
    }
    /// <summary>
    /// Same result as GetNativeHandleTarget for InvCascadeCreateRef.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe IInvCascadeServerDpCreate ReadNativeHandleTarget(InvCascadeCreateRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (IInvCascadeServerDpCreate)gcHandle.Target;
    }
    /// <summary>
    /// Retargets the InvCascadeCreateRef handle to t.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe InvCascadeCreateRef* SetNativeHandleTarget(InvCascadeCreateRef* e, IInvCascadeServerDpCreate t)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Target = t;
        return e;
    }
    /// <summary>
    /// Frees the InvCascadeCreateRef handle and zeroes the slot.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeNativeHandle(InvCascadeCreateRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Free();
        *(long*)e = 0L;
    }
    /// <summary>
    /// Stores a handle to t in the InvCascadeCreateRef slot.
    /// </summary>
    internal static unsafe InvCascadeCreateRef* AllocateNativeHandle(InvCascadeCreateRef* e, IInvCascadeServerDpCreate t)
    {
        var gcHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(long*)e = ((global::System.IntPtr)gcHandle).ToInt64();
        return e;
    }
    /// <summary>
    /// Stores a handle to the string list t in a StringListRef slot, using the same eight-byte
    /// layout as the other ref types.
    /// </summary>
    internal static unsafe StringListRef* AllocateNativeHandle(StringListRef* e, List<string> t)
    {
        var gcHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(long*)e = ((global::System.IntPtr)gcHandle).ToInt64();
        return e;
    }
    /// <summary>
    /// Returns the string behind a StringRef slot; a string is an object, so it travels by handle
    /// like the other targets.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe string GetNativeHandleTarget(StringRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        return (string)gcHandle.Target;
    }
    /// <summary>
    /// Retargets the StringRef handle to t; strings are immutable, so changing the text means
    /// swapping the target.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe StringRef* SetNativeHandleTarget(StringRef* e, string t)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Target = t;
        return e;
    }
    /// <summary>
    /// Frees the StringRef handle and zeroes the slot.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void FreeNativeHandle(StringRef* e)
    {
        var gcHandle = (global::System.Runtime.InteropServices.GCHandle)(new global::System.IntPtr(*(long*)e));
        gcHandle.Free();
        *(long*)e = 0L;
    }
    /// <summary>
    /// Stores a handle to the string t in the StringRef slot.
    /// </summary>
    internal static unsafe StringRef* AllocateNativeHandle(StringRef* e, string t)
    {
        var gcHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(long*)e = ((global::System.IntPtr)gcHandle).ToInt64();
        return e;
    }
    /// <summary>
    /// Queues writes for one alert-handle config: each call adds a lock entry to listLock, then
    /// chooses a path by the alert type. Type 0 puts the SetAlertConfig result into arr[0]; any
    /// other value first queues _active=false in arr[0] and _ack=2 in arr[1], then puts the result
    /// into arr[2]. SetAlertConfig receives arr[3] on both paths. arr needs at least four elements,
    /// and arr[0] must already be a list because it is never created here.
    /// </summary>
    internal static unsafe void encodeAlertVarsIntoHashTables(HlwaUpdateProperty* e, VisitFmt vfTrace, AlertHdl ah, DpVariant dvAlertType
            , List<DpVariant>[] arr, ref List<DpVariant> listLock, string nameDpeAa, string status64Match)
    {
        int int_cfgSetAlert;
        // listLock is passed by ref, so a list created here reaches the caller and collects one
        // lock entry per call across later calls.
        if (object.ReferenceEquals(null, listLock))
        {
            listLock = new List<DpVariant>();
        }
        // Example: nameDpeAa "sys:Pump1" gives the element "sys:Pump1:_lock._alert_hdl._locked"
        // with value true; InvariantCulture keeps the formatting independent of the thread
        // culture.
        listLock.Add(new DpVariant(string.Format(CultureInfo.InvariantCulture, @"{0}{1}", nameDpeAa, @":_lock._alert_hdl._locked"), true));
        // Only an exact 0 takes this branch; every other value, negatives included, takes the
        // deactivate path.
        if (0 == dvAlertType.Variant.SInt32Value)
        {
            //--- activate/no confirm/set alert handle
            if (false == object.ReferenceEquals(null, vfTrace))
            {
                // Tracing is optional; a null vfTrace skips it without changing which writes are
                // queued.
                vfTrace.Newline();
                vfTrace.AppendFormat(@"{0}:_alert_hdl: no deactivate/no acknowlege/set", nameDpeAa);
            }

            // arr[3] is created first so SetAlertConfig always has a list to fill.
            if (object.ReferenceEquals(null, arr[3])) { arr[3] = new List<DpVariant>(); }
            // The returned int becomes the value written back to the alert-type element itself.
            int_cfgSetAlert = HelperFunc.SetAlertConfig(ah, nameDpeAa
                , arr[3], StandAlone.s_AlarmBehaveForUt, status64Match);

            // This entry is keyed by the DpIdentifier of dvAlertType rather than by a name string,
            // so it targets the element the type was read from.
            arr[0].Add(new DpVariant(dvAlertType.DpIdentifier, int_cfgSetAlert));
        }
        else
        {
            //--- deactivate/confirm/set alert handle
            if (false == object.ReferenceEquals(null, vfTrace))
            {
                vfTrace.Newline();
                vfTrace.AppendFormat(@"{0}:_alert_hdl: deactivate/acknowlege/set", nameDpeAa);
            }

            // All three buckets used on this path are created on demand, while arr[0] has to exist
            // beforehand.
            if (object.ReferenceEquals(null, arr[1])) { arr[1] = new List<DpVariant>(); }
            if (object.ReferenceEquals(null, arr[2])) { arr[2] = new List<DpVariant>(); }
            if (object.ReferenceEquals(null, arr[3])) { arr[3] = new List<DpVariant>(); }
            // Deactivation and acknowledgement go into separate buckets from the new type in
            // arr[2], so whoever applies arr sees them as distinct groups.
            arr[0].Add(new DpVariant(string.Format(CultureInfo.InvariantCulture
                , @"{0}{1}", nameDpeAa, @":_alert_hdl.._active"), false));
            arr[1].Add(new DpVariant(string.Format(CultureInfo.InvariantCulture
                , @"{0}{1}", nameDpeAa, @":_alert_hdl.._ack"), 2));

            // Same helper call and arguments as the type-0 path; only the bucket that receives the
            // result differs.
            int_cfgSetAlert = HelperFunc.SetAlertConfig(ah, nameDpeAa
                , arr[3], StandAlone.s_AlarmBehaveForUt, status64Match);
            // Here the result goes to arr[2] rather than arr[0], which keeps it apart from the
            // _active=false write queued above.
            arr[2].Add(new DpVariant(dvAlertType.DpIdentifier, int_cfgSetAlert));
        }
    }

    /// <summary>
    /// Recomputes the packed 32-bit general value of one element from the new property and queues
    /// it, along with a type correction when one is needed. It reads four settings from ua.m_PbNew
    /// and builds a new word from the current dvBit32 value. Only when the word changes does it add
    /// dvBit32 to arr[2], and it also sets the type to 55 and adds it to arr[1] unless updateOK is
    /// set. If the type element carries a client message, it logs an error and marks ua as failed
    /// instead.
    /// </summary>
    internal static unsafe void FuncKitApply(HlwaUpdateProperty* e, VisitFmt vfTrace, UpdateProperty ua, List<DpVariant>[] arr)
    {
        uint valueArchiveGroupUsed;
        DpVariant dvGenType, dvBit32
            ;
        uint bit32Value;
        bool updateOK
            ;
        PropertyBase pdNew = ua.m_PbNew;
        PropertyBase pbOld = ua.m_PbOld;
        bool useArchive;
        bool useActivityLog;
        int int_ArchiveGroup;
        int int_FilterGroup;

        // With no new property, all four inputs fall back to false or 0, so the rebuilt word
        // clears both flag bits and both group bytes.
        if (!object.ReferenceEquals(null, pdNew))
        {
            useArchive = pdNew.ArchiveOn; // common to m/h/vPropery:ArchiveOn = BIT32_32_BIT
        }
        else
        {
            useArchive = false;
        }
        if (!object.ReferenceEquals(null, pdNew))
        {
            useActivityLog = pdNew.ActivityLog; // common to m/h/vPropery:ActivityLog = BIT32_31_BIT
        }
        else
        {
            useActivityLog = false;
        }
        if (!object.ReferenceEquals(null, pdNew))
        {
            int_ArchiveGroup = pdNew.ArchiveGroup;
        }
        else
        {
            int_ArchiveGroup = 0;
        }
        if (!object.ReferenceEquals(null, pdNew))
        {
            int_FilterGroup = pdNew.FilterGroup;
        }
        else
        {
            int_FilterGroup = 0;
        }

        dvGenType = ua.m_DvGeneralType;
        dvBit32 = ua.m_DvGeneralBit05;
        // A general type carrying a client message is handled as a failed read; only a plain type
        // value reaches the bit calculation.
        if (!dvGenType.HasClientMessage)
        {
            // The recalculation runs when any bit of mask 0x160 is set in the context or when
            // considerForUpdateBit32_05 reports it for the old and new property; otherwise nothing
            // is queued.
            if (0 != ((int)ua.m_Context & 0x160)
                || true == PropertyBase.considerForUpdateBit32_05(pbOld, pdNew))
            {
                //--- change of BIT32 property
                updateOK = true;
                // updateOK ends true when the type is already 55 or when arr[0] holds an entry
                // with the same DpIdentifier, and it decides below whether the type must be
                // rewritten.
                if (55 != dvGenType.Variant.SInt32Value)
                {
                    updateOK = false;
                    if (!object.ReferenceEquals(null, arr[0])) // check exists deleted, where value in added-hash-table should be the same as in deleted-hash-table
                    {
                        // Matching is by DpIdentifier equality only, and the first match ends the
                        // scan.
                        foreach (DpVariant dpvAdded in arr[0])
                        {
                            if (dpvAdded.DpIdentifier == dvGenType.DpIdentifier)
                            {
                                updateOK = true;
                                break;
                            }
                        }
                    }
                }

                #region calc value from pdNew and pdOld
                // Starting from 0 when dvBit32 carries a client message means the word is built
                // from scratch, so any nonzero result counts as a change.
                valueArchiveGroupUsed = 0;
                if (!dvBit32.HasClientMessage)
                {
                    valueArchiveGroupUsed = dvBit32.Variant.Bit32Value;
                }

                // Bit 31 (0x80000000) follows useArchive: set when on, cleared when off, with all
                // other bits kept.
                if (true == useArchive)
                {
                    bit32Value = valueArchiveGroupUsed | 0x80000000u;
                }
                else
                {
                    bit32Value = valueArchiveGroupUsed & 0x7FFFFFFFu;
                }

                // Bit 30 (0x40000000) follows useActivityLog in the same way.
                if (true == useActivityLog)
                {
                    bit32Value = bit32Value | 0x40000000u;
                }
                else
                {
                    bit32Value = bit32Value & 0xBFFFFFFFu;
                }

                // The low byte takes ArchiveGroup and the next byte takes FilterGroup shifted by
                // 8. Example: old word 0, archive on, log off, groups 3 and 2 give 0x80000000,
                // then 0x80000003, then 0x80000203. Both groups are ORed in without masking, so
                // only values 0 to 255 stay inside their byte.
                bit32Value = (bit32Value & 0xFFFFFF00) | (uint)int_ArchiveGroup;
                bit32Value = (bit32Value & 0xFFFF00FF) | (uint)(int_FilterGroup << 8);
                #endregion
                // Comparing against the starting word avoids queuing a write when the recomputed
                // bits equal the stored ones.
                if (valueArchiveGroupUsed != bit32Value)
                {
                    //--- new value differs from old -> update is needed to be stored in hash-table
                    if (object.ReferenceEquals(null, dvBit32.Variant))
                    {
                        // A missing Variant is created so the Bit32Value assignment below has an
                        // object to write into.
                        dvBit32.Variant = new Variant();
                    }
                    dvBit32.Variant.Bit32Value = bit32Value;
                    if (object.ReferenceEquals(null, arr[2]))
                    {
                        arr[2] = new List<DpVariant>();
                    }
                    // dvBit32 lands in arr[2], the same bucket encodeAlertVarsIntoHashTables uses
                    // for its non-zero-type result.
                    arr[2].Add(dvBit32);

                    // The type is forced only when neither its current value nor an arr[0] entry
                    // already covers it.
                    if (false == updateOK)
                    {
                        //--- update _type _general._type
                        if (object.ReferenceEquals(null, arr[1]))
                        {
                            arr[1] = new List<DpVariant>();
                        }
                        // The value is set to 55 before dvGenType is queued, so the arr[1] entry
                        // carries the corrected type.
                        dvGenType.Variant.SInt32Value = 55;

                        arr[1].Add(dvGenType);
                    }
                }
            }
        }
        else
        {
            // The element name and the type's string form fill the two placeholders of the error
            // text.
            string[] svs = new string[]{ ua.m_NameDpeAa, dvGenType.ToString() };
            TrcWrp.Err(@"HlwaUpdateProperty::onRead({0}): {1}", svs);
            // m_Failed is the only signal back to the caller on this path; no arr bucket is
            // touched.
            ua.m_Failed = true;
        }
    }
}
