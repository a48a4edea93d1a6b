/*
 * Helpers for this partial class that handle native memory directly. Most are thin container
 * helpers: they return their argument, view one pointer as another type, copy an 8-byte value into
 * a slot, or do nothing. Several groups keep a managed object behind a GCHandle whose pointer sits
 * in the first 8 bytes of a native struct. For each such struct, Alloc fills the slot,
 * Get/Target/Set read or replace the object, and Free releases the handle and zeroes the slot, so
 * Alloc must come first and Free last. The rest formats a connection-state bit mask as text, edits
 * the [GMS] section of the config file, maps open-mode flags, stops the dispatcher on two signal
 * values and throws when a check reports zero.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Siemens.Pvss.Mgr.Intern;
using Siemens.Pvss.Types;
using Siemens.Gms.Security.PlugIn;
using Siemens.Pvss.Mgr;
using Siemens.Pvss.Mgr.Dp;
using Siemens.Pvss.Mgr.Types;
using Siemens.Gms.TraceCppLib;
using Siemens.Pvss.Mgr.Alert;
using Siemens.Gms.Mgr.Authorization;

internal partial class NativeHalf
{
    /// <summary>
    /// Returns self without reading _Right, so converting from the ii view builds nothing and the
    /// hm object keeps whatever it already held.
    /// </summary>
    internal static unsafe std.hm* HmFromIi(std.hm* self, std.ii* _Right)
    {
        return self;
    }
    /// <summary>
    /// Identity forwarder: the same pointer-to-pointer comes back, so a forwarded char* slot is
    /// still the caller's original address.
    /// </summary>
    internal static unsafe char** ForwardCharPtr(char** _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Does nothing, so destroying a char* element leaves both the slot and the characters it
    /// points to as they were.
    /// </summary>
    internal static unsafe void DestroyCharPtrIe(std.ie* self, char** _Ptr)
    {
    }
    /// <summary>
    /// Plain pointers need no conversion, so the pointer is returned unchanged.
    /// </summary>
    internal static unsafe char* UnfancyCharPtr(char* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe sbyte** ForwardSbytePtr(sbyte** _Val)
    {
        return _Val;
    }
    /// <summary>
    /// A no-op like DestroyCharPtrIe, here for sbyte* elements.
    /// </summary>
    internal static unsafe void DestroySbytePtrHm(std.hm* self, sbyte** _Ptr)
    {
    }
    internal static unsafe sbyte* UnfancySbytePtr(sbyte* _Ptr)
    {
        return _Ptr;
    }
    /// <summary>
    /// Copies the 8-byte pointer value from value into the slot at _Ptr. A null _Ptr makes the call
    /// a no-op, but value is read without a check and must point to a valid slot.
    /// </summary>
    internal static unsafe void ConstructSbytePtrHm(std.hm* self, sbyte** _Ptr, sbyte** value)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)value;
        }
    }
    /// <summary>
    /// Empty: a range of uint elements needs no per-element teardown, so first, last and the
    /// allocator are all ignored.
    /// </summary>
    internal static unsafe void DestroyUintRange(uint* _First, uint* _Last, std.hq* _Al)
    {
    }
    /// <summary>
    /// Works like HmFromIi: returns self and never reads _Right.
    /// </summary>
    internal static unsafe std.ie* IeFromIj(std.ie* self, std.ij* _Right)
    {
        return self;
    }
    /// <summary>
    /// The same raw 8-byte copy as ConstructSbytePtrHm, for char* slots. A null _Ptr skips the
    /// write.
    /// </summary>
    internal static unsafe void ConstructCharPtrIe(std.ie* self, char** _Ptr, char** value)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)value;
        }
    }
    internal static unsafe std.ie* ForwardIe(std.ie* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Returns its own address. HtSelf, IpSelf and IqSelf below do the same for their types.
    /// </summary>
    internal static unsafe std.hq* HqSelf(std.hq* self)
    {
        return self;
    }
    internal static unsafe std.ht* HtSelf(std.ht* self)
    {
        return self;
    }
    internal static unsafe std.ip* IpSelf(std.ip* self)
    {
        return self;
    }
    internal static unsafe std.iq* IqSelf(std.iq* self)
    {
        return self;
    }
    /// <summary>
    /// Returns the box pointer itself, so the boxed storage is addressed in place.
    /// </summary>
    internal static unsafe std.hb._Bxty* HbBoxSelf(std.hb._Bxty* self)
    {
        return self;
    }
    internal static unsafe std.hc._Bxty* HcBoxSelf(std.hc._Bxty* self)
    {
        return self;
    }
    internal static unsafe std.hm* ForwardHm(std.hm* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.ii* ForwardIi(std.ii* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Destroying a char* through the ij allocator does nothing.
    /// </summary>
    internal static unsafe void DestroyCharPtrIj(std.ij* _Al, char** _Ptr)
    {
    }
    /// <summary>
    /// Moving is identity here: the source is neither cleared nor copied.
    /// </summary>
    internal static unsafe std.ie* MoveIe(std.ie* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void DestroySbytePtrIi(std.ii* _Al, sbyte** _Ptr)
    {
    }
    /// <summary>
    /// A move of a pointer slot returns the same address and leaves the source slot intact.
    /// </summary>
    internal static unsafe sbyte** MoveSbytePtr(sbyte** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Writes *value into *_Ptr as an 8-byte copy, only when _Ptr is non-null.
    /// </summary>
    internal static unsafe void ConstructSbytePtrIi(std.ii* _Al, sbyte** _Ptr, sbyte** value)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)value;
        }
    }
    /// <summary>
    /// Empty tagged form of DestroyUintRange; the tag only selects this overload.
    /// </summary>
    internal static unsafe void DestroyUintRangeTagged(uint* first, uint* last, std.hq* allocator, std.bw tag)
    {
    }
    internal static unsafe std.ij* ForwardIj(std.ij* _Arg)
    {
        return _Arg;
    }
    internal static unsafe char** MoveCharPtr(char** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void ConstructCharPtrIj(std.ij* _Al, char** _Ptr, char** value)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)value;
        }
    }
    /// <summary>
    /// A copy that copies nothing: self is returned as is and _Right is never read.
    /// </summary>
    internal static unsafe std.ie* CopyIe(std.ie* self, std.ie* _Right)
    {
        return self;
    }
    internal static unsafe std.hm* CopyHm(std.hm* self, std.hm* _Right)
    {
        return self;
    }
    /// <summary>
    /// Destroying a char* through this allocator is empty as well.
    /// </summary>
    internal static unsafe void DestroyCharPtrIjAlloc(std.ij* self, char** _Ptr)
    {
    }
    internal static unsafe void DestroySbytePtrIiAlloc(std.ii* self, sbyte** _Ptr)
    {
    }
    /// <summary>
    /// Another guarded 8-byte pointer copy, matching ConstructSbytePtrIi.
    /// </summary>
    internal static unsafe void ConstructSbytePtrIiAlloc(std.ii* self, sbyte** _Ptr, sbyte** value)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)value;
        }
    }
    /// <summary>
    /// A CNSNode pointer needs no conversion and is returned as given.
    /// </summary>
    internal static unsafe CNSNode* UnfancyCnsNode(CNSNode* _Ptr)
    {
        return _Ptr;
    }
    /// <summary>
    /// Guarded 8-byte copy for char* slots through the ij allocator.
    /// </summary>
    internal static unsafe void ConstructCharPtrIjAlloc(std.ij* self, char** _Ptr, char** value)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)value;
        }
    }
    /// <summary>
    /// Builds the NetToChar in place from s via ConstructTypesNetToChar and returns self, so
    /// construction and use fit in one expression.
    /// </summary>
    internal static unsafe Siemens.Pvss.Types.NetToChar* InitTypesNetToChar(Siemens.Pvss.Types.NetToChar* self, string s)
    {
        ConstructTypesNetToChar(self, s);
        return self;
    }
    /// <summary>
    /// Compares the two pointed-to bytes by value. Neither pointer is checked, so both must be
    /// valid.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SbyteEquals(sbyte* _Left, sbyte* _Right)
    {
        return *_Left == *_Right;
    }
    /// <summary>
    /// Narrows by truncation: a meta of 255 gives -1 and 256 gives 0.
    /// </summary>
    internal static unsafe sbyte IntToSbyte(int* _Meta)
    {
        return (sbyte)(*_Meta);
    }
    /// <summary>
    /// Goes through byte, so the result is always 0..255. An sbyte of -1 yields 255, which keeps
    /// real characters apart from Eof's -1.
    /// </summary>
    internal static unsafe int SbyteToInt(sbyte* _Ch)
    {
        return (byte)(*_Ch);
    }
    /// <summary>
    /// Compares two ints by value through their pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntEquals(int* _Left, int* _Right)
    {
        return *_Left == *_Right;
    }
    /// <summary>
    /// Maps the end-of-stream marker -1 to 0 and passes every other value through, so the result is
    /// never -1; for example, 65 stays 65 and -1 becomes 0.
    /// </summary>
    internal static unsafe int NotEof(int* _Meta)
    {
        int meta = *_Meta;
        int result;
        if (meta == -1)
        {
            result = 0;
        }
        else
        {
            result = meta;
        }
        return result;
    }
    /// <summary>
    /// The end-of-stream value that NotEof filters out and that SbyteToInt can never produce.
    /// </summary>
    internal static int Eof()
    {
        return -1;
    }
    /// <summary>
    /// Only signal values 15 and 2 stop the datapoint dispatcher; any other value does nothing.
    /// manager is not used.
    /// </summary>
    internal static unsafe void OnSignal(PvssManager* manager, int signal)
    {
        if (15 == signal || 2 == signal)
        {
            // Any exception from the stop is caught and discarded, so nothing propagates out of
            // the signal path.
            try
            {
                IInvCascadeServer server = null;
                Dispatcher.stop(PvssManager.eDispatchRunning.Datapoint, server);
            }
            catch (Exception)
            {
            }
        }
    }
    /// <summary>
    /// Writes a bracketed summary of the bits in state. For example, state 19 (2+1+16) with end at
    /// zero gives "[DM=conn, EV=conn, DpIdentification=loaded]".
    /// </summary>
    internal static unsafe void FormatConnectionState(PvssManager* manager, VisitFmt vf, int state)
    {
        vf.Append("[");
        // The two status prefixes come first and can both appear. Each ends in ": " so the DM
        // entry follows directly.
        if (0 != (state & 64))
        {
            vf.Append("BROKEN: ");
        }
        if (0 != (state & 128))
        {
            vf.Append("OPERATIONAL: ");
        }
        // DM and EV always print as conn or disc. HDB and the two loaded flags appear only when
        // their bit is set.
        if (0 != (state & 2))
        {
            vf.Append("DM=conn");
        }
        else
        {
            vf.Append("DM=disc");
        }
        // The QC entry is written only when the field end is nonzero; otherwise bit 8 has no
        // effect on the text.
        if (0 != end)
        {
            if (0 != (state & 8))
            {
                vf.Append(", QC=conn");
            }
            else
            {
                vf.Append(", QC=disc");
            }
        }
        if (0 != (state & 1))
        {
            vf.Append(", EV=conn");
        }
        else
        {
            vf.Append(", EV=disc");
        }
        // "/removed" has no separator, so it reads as part of the EV entry, e.g.
        // "EV=disc/removed".
        if (0 != (state & 256))
        {
            vf.Append("/removed");
        }
        if (0 != (state & 4))
        {
            vf.Append(", HDB=conn");
        }
        if (0 != (state & 16))
        {
            vf.Append(", DpIdentification=loaded");
        }
        if (0 != (state & 32))
        {
            vf.Append(", TypeContainer=loaded");
        }
        vf.Append("]");
    }
    /// <summary>
    /// Rebuilds the whole config file in memory with lineToWrite placed right after the [GMS]
    /// header, or adds the section at the end when there is none. Nothing is written unless the
    /// full read succeeds.
    /// </summary>
    internal static unsafe void AppendToGmsSection(PvssManager* manager, string lineToWrite)
    {
        StringBuilder content = new StringBuilder();
        string path = ConfigFilePath();
        StreamReader reader = null;
        try
        {
            // Both reading and writing use ASCII, so characters outside ASCII come back as '?'
            // after the file is rewritten.
            reader = new StreamReader(path, Encoding.ASCII);
            string section = "[GMS]";
            string line = reader.ReadLine();
            bool sectionFound = false;
            while (line != null)
            {
                content.AppendLine(line);
                // Every line that starts with "[GMS]" gets the new line inserted after it, so two
                // such headers give two copies. The match is ordinal and case-sensitive, and
                // "[GMS]x" also counts.
                if (line.StartsWith(section, StringComparison.Ordinal))
                {
                    content.AppendLine(lineToWrite);
                    sectionFound = true;
                }
                line = reader.ReadLine();
            }
            // With no header present, a blank line, the header and lineToWrite are added at the
            // end; "a=1" becomes "a=1", "", "[GMS]", then the new line.
            if (!sectionFound)
            {
                content.AppendLine();
                content.AppendLine(section);
                content.AppendLine(lineToWrite);
            }
        }
        catch (Exception readError)
        {
            // A missing or unreadable file is traced and the method returns before the writer
            // opens, so the file keeps its old content.
            TrcWrp.Exc(readError);
            return;
        }
        finally
        {
            if (reader != null)
            {
                reader.Close();
            }
        }
        StreamWriter writer = null;
        try
        {
            // The false flag truncates, so the buffered text replaces the file completely. A write
            // error is traced and not rethrown.
            writer = new StreamWriter(path, false, Encoding.ASCII);
            writer.Write(content.ToString());
        }
        catch (Exception writeError)
        {
            TrcWrp.Exc(writeError);
        }
        finally
        {
            if (writer != null)
            {
                writer.Close();
            }
        }
    }
    /// <summary>
    /// Throws a PvssMgrException with code 509 and no arguments when iae() returns zero. Any
    /// nonzero result lets the caller continue.
    /// </summary>
    internal static unsafe void EnsureAvailable(PvssManager* manager)
    {
        if (0u == iae())
        {
            object[] args = new object[0];
            throw PvssMgrException.CreateWithClientMessage(null, 509, args);
        }
    }
    /// <summary>
    /// The first 8 bytes of self hold the GCHandle pointer stored by AllocReadPeriodList; this
    /// casts the handle's target back to the list. After FreeReadPeriodList the slot is zero, and
    /// turning zero into a GCHandle throws InvalidOperationException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe List<InvSrvDpReadPeriod> GetReadPeriodList(nn* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (List<InvSrvDpReadPeriod>)handle.Target;
    }
    /// <summary>
    /// The same lookup as GetReadPeriodList, reading the same slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe List<InvSrvDpReadPeriod> ReadPeriodListTarget(nn* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (List<InvSrvDpReadPeriod>)handle.Target;
    }
    /// <summary>
    /// Replaces the target of the existing handle in place. The slot keeps the same handle value,
    /// so swapping lists needs no new Alloc or Free.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe nn* SetReadPeriodList(nn* self, List<InvSrvDpReadPeriod> t)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = t;
        return self;
    }
    /// <summary>
    /// Frees the handle so the list can be collected, then zeroes the slot. A second call reads
    /// zero and throws, so call it once per Alloc.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeReadPeriodList(nn* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(long*)self = 0L;
    }
    /// <summary>
    /// Allocates a normal handle that keeps t reachable until FreeReadPeriodList and writes its
    /// pointer over the first 8 bytes of self. Any handle already stored there must be freed first.
    /// </summary>
    internal static unsafe nn* AllocReadPeriodList(nn* self, List<InvSrvDpReadPeriod> t)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)self = (long)handlePtr.ToPointer();
        return self;
    }
    /// <summary>
    /// Unboxes the DateTime held by the handle. AllocDateTime starts with a null target, so calling
    /// this before SetDateTime throws NullReferenceException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe DateTime GetDateTime(no* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (DateTime)handle.Target;
    }
    /// <summary>
    /// Stores a boxed copy of t in the existing handle; later changes to the caller's value do not
    /// reach it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe no* SetDateTime(no* self, DateTime t)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = t;
        return self;
    }
    /// <summary>
    /// Frees the handle and zeroes the slot, with the same once-only rule as FreeReadPeriodList.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeDateTime(no* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(long*)self = 0L;
    }
    /// <summary>
    /// Takes no value, unlike AllocReadPeriodList: the handle starts with a null target, and
    /// SetDateTime must fill it before GetDateTime.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe no* AllocDateTime(no* self)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(long*)self = (long)handlePtr.ToPointer();
        return self;
    }
    /// <summary>
    /// Translates _Mode bits into a different bit set; self is not used. Bit 1 picks the base (0
    /// when set, 4 when clear), a clear bit 2 adds 2, bit 8 carries over as 8 and bit 4 becomes 16.
    /// For example, 0 gives 6, 1 gives 2, 2 gives 4 and 9 gives 10.
    /// </summary>
    internal static unsafe int MapOpenMode(std.np* self, int _Mode)
    {
        int result = 0;
        int baseMode;
        if ((_Mode & 1) != 0)
        {
            baseMode = result;
        }
        else
        {
            baseMode = 4;
        }
        result = baseMode;
        if ((_Mode & 2) == 0)
        {
            result = result | 2;
        }
        if ((_Mode & 8) != 0)
        {
            result = result | 8;
        }
        if ((_Mode & 4) != 0)
        {
            result = result | 16;
        }
        return result;
    }
    internal static unsafe std.ii* SelectIi(std.ii* self)
    {
        return self;
    }
    internal static unsafe std.dc* ForwardDc(std.dc* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.hm* SelectHm(std.hm* self)
    {
        return self;
    }
    /// <summary>
    /// Returns hint value 0 for every node; neither self nor node is read.
    /// </summary>
    internal static unsafe CNSVisitor.NavigationHints VisitBrokenNode(CnsVisitorBroken* self, CNSTreeNode* node)
    {
        return (CNSVisitor.NavigationHints)0;
    }
    /// <summary>
    /// Casts self to DpIdentifier and constructs only that, so the decision's layout must begin
    /// with a DpIdentifier. DestructDatapointDecision tears down the same part.
    /// </summary>
    internal static unsafe DatapointDecision* ConstructDatapointDecision(DatapointDecision* self)
    {
        ConstructDpIdentifier((DpIdentifier*)self);
        return self;
    }
    internal static unsafe void DestructDatapointDecision(DatapointDecision* self)
    {
        DestroyDpIdentifier((DpIdentifier*)self);
    }
    /// <summary>
    /// The same GCHandle lookup for a List&lt;string&gt;. AllocStringList starts with a null
    /// target, so this returns null until SetStringList runs.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe List<string> GetStringList(StringListRef* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (List<string>)handle.Target;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe List<string> StringListTarget(StringListRef* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (List<string>)handle.Target;
    }
    /// <summary>
    /// Replaces the list held by the existing handle; the slot value does not change.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe StringListRef* SetStringList(StringListRef* self, List<string> t)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = t;
        return self;
    }
    /// <summary>
    /// Frees the handle and zeroes the slot; a second call finds zero and throws.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeStringList(StringListRef* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(long*)self = 0L;
    }
    /// <summary>
    /// Creates an empty handle (null target) and stores it in the first 8 bytes of self; pair it
    /// with exactly one FreeStringList.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe StringListRef* AllocStringList(StringListRef* self)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(long*)self = (long)handlePtr.ToPointer();
        return self;
    }
    /// <summary>
    /// Same prefix construction as ConstructDatapointDecision, applied to a DPE_Decision.
    /// </summary>
    internal static unsafe DPE_Decision* ConstructDpeDecision(DPE_Decision* self)
    {
        ConstructDpIdentifier((DpIdentifier*)self);
        return self;
    }
    internal static unsafe void DestructDpeDecision(DPE_Decision* self)
    {
        DestroyDpIdentifier((DpIdentifier*)self);
    }
    /// <summary>
    /// Same prefix construction, applied to a CommandRightDecision.
    /// </summary>
    internal static unsafe CommandRightDecision* ConstructCommandRightDecision(CommandRightDecision* self)
    {
        ConstructDpIdentifier((DpIdentifier*)self);
        return self;
    }
    internal static unsafe void DestructCommandRightDecision(CommandRightDecision* self)
    {
        DestroyDpIdentifier((DpIdentifier*)self);
    }
    /// <summary>
    /// Reads the element base from the vector's first 8 bytes and steps _Pos elements of 24 bytes
    /// each; _Pos 3 with base B gives B+72. There is no bounds check.
    /// </summary>
    internal static unsafe CNSNode* CnsNodeAt(std.CnsNodeVector* self, ulong _Pos)
    {
        return (CNSNode*)((long)(_Pos * 24ul) + *(long*)self);
    }
    /// <summary>
    /// Empty placement delete: neither block nor place is released.
    /// </summary>
    internal static unsafe void delete(void* block, void* place)
    {
    }
    /// <summary>
    /// Hands all cleanup of the vector to fry.
    /// </summary>
    internal static unsafe void TidyDpIdentifierVector(std.oe* self)
    {
        fry(self);
    }
    /// <summary>
    /// Reinterprets self. The first-element pointer, data pointer, value view and allocator view
    /// all share self's address.
    /// </summary>
    internal static unsafe DpIdentifier** DpIdentifierVectorFirst(std.pj* self)
    {
        return (DpIdentifier**)self;
    }
    internal static unsafe std.pk* DpIdentifierVectorAllocator(std.pj* self)
    {
        return (std.pk*)self;
    }
    /// <summary>
    /// Empty: the DpIdentifiers in the range are not destroyed one by one here.
    /// </summary>
    internal static unsafe void DestroyDpIdentifierRange(std.oe* self, DpIdentifier* first, DpIdentifier* last)
    {
    }
    internal static unsafe std.pk* PmAllocator(std.pm* self)
    {
        return (std.pk*)self;
    }
    /// <summary>
    /// Passes the same 40 that AllocateDpIdentifiers uses, so a block must be released with the
    /// count it was allocated with.
    /// </summary>
    internal static unsafe void DeallocateDpIdentifiers(std.pk* self, DpIdentifier* _Ptr, ulong _Count)
    {
        Deallocate((void*)_Ptr, _Count, 40ul);
    }
    /// <summary>
    /// Asks Allocate for _Count elements with 40 as the element argument and true as the flag.
    /// </summary>
    internal static unsafe DpIdentifier* AllocateDpIdentifiers(std.pk* self, ulong _Count)
    {
        return (DpIdentifier*)Allocate(_Count, 40ul, true);
    }
    internal static unsafe DpIdentifier** DpIdentifierVectorData(std.pj* self)
    {
        return (DpIdentifier**)self;
    }
    internal static unsafe std.pn* DpIdentifierVectorValues(std.pj* self)
    {
        return (std.pn*)self;
    }
    internal static unsafe void OrphanDpIdentifierVector(std.pj* self)
    {
    }
    /// <summary>
    /// A fixed cap returned no matter what self holds. PkMaxSize, PoMaxSize and PoMaxSizeAlt return
    /// the same constant.
    /// </summary>
    internal static unsafe ulong DpIdentifierVectorMaxSize(std.oe* self)
    {
        return 461168601842738790ul;
    }
    internal static unsafe std.pn* PmValues(std.pm* self)
    {
        return (std.pn*)self;
    }
    internal static unsafe ulong PkMaxSize(std.pk* self, std._Nil nil)
    {
        return 461168601842738790ul;
    }
    internal static unsafe std.pn* DpIdentifierVectorValuesAlt(std.pj* self)
    {
        return (std.pn*)self;
    }
    internal static unsafe std.pk* DpIdentifierVectorAllocatorAlt(std.pj* self)
    {
        return (std.pk*)self;
    }
    /// <summary>
    /// Same request as AllocateDpIdentifiers, reached through the po allocator.
    /// </summary>
    internal static unsafe DpIdentifier* AllocateDpIdentifiersPo(std.po* self, ulong _Count)
    {
        return (DpIdentifier*)Allocate(_Count, 40ul, true);
    }
    /// <summary>
    /// Mirrors AllocateDpIdentifiersPo with the same 40, so blocks allocated through either path
    /// release the same way.
    /// </summary>
    internal static unsafe void DeallocateDpIdentifiersPo(std.po* self, DpIdentifier* _Ptr, ulong _Count)
    {
        Deallocate((void*)_Ptr, _Count, 40ul);
    }
    internal static unsafe std.pn* PmValuesAlt(std.pm* self)
    {
        return (std.pn*)self;
    }
    internal static unsafe std.pk* PmAllocatorAlt(std.pm* self)
    {
        return (std.pk*)self;
    }
    internal static unsafe ulong PoMaxSize(std.po* _Al)
    {
        return 461168601842738790ul;
    }
    internal static unsafe ulong PoMaxSizeAlt(std.po* self)
    {
        return 461168601842738790ul;
    }
    internal static unsafe DpIdentifier* ForwardDpIdentifier(DpIdentifier* _Val)
    {
        return _Val;
    }
    internal static unsafe DpIdentifier* UnfancyDpIdentifier(DpIdentifier* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe DpIdentifier* MoveDpIdentifier(DpIdentifier* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Forwards the start, count and allocator to fth together with a default-constructed tag.
    /// </summary>
    internal static unsafe void ConstructDpIdentifiersN(DpIdentifier* _First, ulong _Count, std.pk* _Al)
    {
        std.bx tag = default(std.bx);
        fth(_First, _Count, _Al, tag);
    }
    /// <summary>
    /// Passes the range and destination to fti, reusing self as the allocator view, and returns
    /// fti's result.
    /// </summary>
    internal static unsafe DpIdentifier* MoveDpIdentifiers(std.oe* self, DpIdentifier* _First, DpIdentifier* _Last, DpIdentifier* _Ptr)
    {
        return fti(_First, _Last, _Ptr, (std.pk*)self);
    }
    internal static unsafe std.pk* PkSelf(std.pk* self)
    {
        return self;
    }
    internal static unsafe std.po* PoSelf(std.po* self)
    {
        return self;
    }
    internal static unsafe DpIdentifier* PassDpIdentifier(DpIdentifier* _Src)
    {
        return _Src;
    }
    /// <summary>
    /// Writes _Src's address into the 8-byte slot at _Dest and returns _Dest for chaining.
    /// </summary>
    internal static unsafe DpIdentifier** StoreDpIdentifierPtr(DpIdentifier** _Dest, DpIdentifier* _Src)
    {
        *(long*)_Dest = (long)_Src;
        return _Dest;
    }
    /// <summary>
    /// Returns self; tag is never read.
    /// </summary>
    internal static unsafe std._Any_tag* AnyTagFromBw(std._Any_tag* self, std.bw* tag)
    {
        return self;
    }
    internal static unsafe DpIdentifier* AddressDpIdentifier(DpIdentifier* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Neither the copy nor AssignTraceFactory reads other, so self comes back unchanged.
    /// </summary>
    internal static unsafe TraceFactory* CopyTraceFactory(TraceFactory* self, TraceFactory* other)
    {
        return self;
    }
    internal static unsafe TraceFactory* AssignTraceFactory(TraceFactory* self, TraceFactory* other)
    {
        return self;
    }
    internal static unsafe sbyte** PassSbytePtr(sbyte** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// The iterator's first 8 bytes are the node pointer. This returns it without checking whether
    /// the iterator is at the end.
    /// </summary>
    internal static unsafe CNSNode* DereferenceCnsNodeIterator(std.CnsNodeIterator* self)
    {
        return (CNSNode*)*(long*)self;
    }
    /// <summary>
    /// Fills result through fgl and returns the same pointer.
    /// </summary>
    internal static unsafe std.CnsNodeIterator* CnsNodeVectorEnd(std.CnsNodeVector* self, std.CnsNodeIterator* result)
    {
        fgl(self, result);
        return result;
    }
    /// <summary>
    /// Goes through CnsNodeVectorFirst, which copies the vector's leading pointer into the
    /// iterator.
    /// </summary>
    internal static unsafe std.CnsNodeIterator* CnsNodeVectorBegin(std.CnsNodeVector* self, std.CnsNodeIterator* result)
    {
        CnsNodeVectorFirst(self, result);
        return result;
    }
    internal static unsafe CNSNode* ForwardCnsNode(CNSNode* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Copies the vector's leading 8 bytes, the address CnsNodeAt treats as element zero, into
    /// result.
    /// </summary>
    internal static unsafe std.CnsNodeIterator* CnsNodeVectorFirst(std.CnsNodeVector* self, std.CnsNodeIterator* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }
    internal static unsafe CNSNode* PassCnsNode(CNSNode* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Builds the Intern NetToChar in place from s and returns self, like InitTypesNetToChar.
    /// </summary>
    internal static unsafe Siemens.Pvss.Mgr.Intern.NetToChar* InitInternNetToChar(Siemens.Pvss.Mgr.Intern.NetToChar* self, string s)
    {
        ConstructInternNetToChar(self, s);
        return self;
    }
    /// <summary>
    /// Only traces an error; group is ignored, so a hotlink arriving here has no effect beyond the
    /// log entry.
    /// </summary>
    internal static unsafe void UnexpectedHotLinkCallBack(HlwaAlertReadPeriod* self, AlertAttrList* group)
    {
        object[] args = new object[0];
        TrcWrp.Err("Unexpected hotLinkCallBack()", args);
    }
    /// <summary>
    /// Reads the InvSrvAlertCov held by the handle in a ClockTick. AllocAlertCov stores the object
    /// directly, so the target is set from the start.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe InvSrvAlertCov GetAlertCov(ClockTick* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (InvSrvAlertCov)handle.Target;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe InvSrvAlertCov AlertCovTarget(ClockTick* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (InvSrvAlertCov)handle.Target;
    }
    /// <summary>
    /// Swaps the target of the ClockTick's handle in place.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe ClockTick* SetAlertCov(ClockTick* self, InvSrvAlertCov t)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = t;
        return self;
    }
    /// <summary>
    /// Frees the handle and zeroes the slot; calling it again throws on the zero handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeAlertCov(ClockTick* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(long*)self = 0L;
    }
    /// <summary>
    /// Allocates a handle keeping t reachable until FreeAlertCov and stores it in the first 8 bytes
    /// of self.
    /// </summary>
    internal static unsafe ClockTick* AllocAlertCov(ClockTick* self, InvSrvAlertCov t)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)self = (long)handlePtr.ToPointer();
        return self;
    }
    /// <summary>
    /// The same handle-in-slot lookup, for an InvSrvAlertWrite stored in a ClockStamp.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe InvSrvAlertWrite GetAlertWrite(ClockStamp* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (InvSrvAlertWrite)handle.Target;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe InvSrvAlertWrite AlertWriteTarget(ClockStamp* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (InvSrvAlertWrite)handle.Target;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe ClockStamp* SetAlertWrite(ClockStamp* self, InvSrvAlertWrite t)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = t;
        return self;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeAlertWrite(ClockStamp* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(long*)self = 0L;
    }
    /// <summary>
    /// Stores a new handle for t in the ClockStamp; the object stays alive until FreeAlertWrite.
    /// </summary>
    internal static unsafe ClockStamp* AllocAlertWrite(ClockStamp* self, InvSrvAlertWrite t)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)self = (long)handlePtr.ToPointer();
        return self;
    }
    /// <summary>
    /// The same lookup, for an InvSrvAlertReadPeriod stored in a ClockSpan.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe InvSrvAlertReadPeriod GetAlertReadPeriod(ClockSpan* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (InvSrvAlertReadPeriod)handle.Target;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe InvSrvAlertReadPeriod AlertReadPeriodTarget(ClockSpan* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (InvSrvAlertReadPeriod)handle.Target;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe ClockSpan* SetAlertReadPeriod(ClockSpan* self, InvSrvAlertReadPeriod t)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = t;
        return self;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeAlertReadPeriod(ClockSpan* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(long*)self = 0L;
    }
    /// <summary>
    /// Stores a new handle for t in the ClockSpan; the object stays alive until
    /// FreeAlertReadPeriod.
    /// </summary>
    internal static unsafe ClockSpan* AllocAlertReadPeriod(ClockSpan* self, InvSrvAlertReadPeriod t)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)self = (long)handlePtr.ToPointer();
        return self;
    }
    /// <summary>
    /// The same lookup, for an InvSrvEventRightsChanged stored in a LoaderMarker.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe InvSrvEventRightsChanged GetEventRightsChanged(LoaderMarker* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (InvSrvEventRightsChanged)handle.Target;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe LoaderMarker* SetEventRightsChanged(LoaderMarker* self, InvSrvEventRightsChanged t)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = t;
        return self;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeEventRightsChanged(LoaderMarker* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(long*)self = 0L;
    }
    internal static unsafe LoaderMarker* AllocEventRightsChanged(LoaderMarker* self, InvSrvEventRightsChanged t)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)self = (long)handlePtr.ToPointer();
        return self;
    }
    /// <summary>
    /// The same lookup, for an InvSrvScopeRightsChanged stored in a LoaderToken.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe InvSrvScopeRightsChanged GetScopeRightsChanged(LoaderToken* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (InvSrvScopeRightsChanged)handle.Target;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe LoaderToken* SetScopeRightsChanged(LoaderToken* self, InvSrvScopeRightsChanged t)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = t;
        return self;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeScopeRightsChanged(LoaderToken* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(long*)self = 0L;
    }
    internal static unsafe LoaderToken* AllocScopeRightsChanged(LoaderToken* self, InvSrvScopeRightsChanged t)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)self = (long)handlePtr.ToPointer();
        return self;
    }
    /// <summary>
    /// The same lookup, for an InvSrvAppRightsChanged stored in a LoaderStamp.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe InvSrvAppRightsChanged GetAppRightsChanged(LoaderStamp* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (InvSrvAppRightsChanged)handle.Target;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe LoaderStamp* SetAppRightsChanged(LoaderStamp* self, InvSrvAppRightsChanged t)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = t;
        return self;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeAppRightsChanged(LoaderStamp* self)
    {
        IntPtr handlePtr = new IntPtr(*(long*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(long*)self = 0L;
    }
    /// <summary>
    /// Stores a new handle for t in the LoaderStamp; free it with FreeAppRightsChanged exactly
    /// once.
    /// </summary>
    internal static unsafe LoaderStamp* AllocAppRightsChanged(LoaderStamp* self, InvSrvAppRightsChanged t)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)self = (long)handlePtr.ToPointer();
        return self;
    }
}
