/*
 * Static helpers for a native-facing partial class, in four groups. First, a comparer turns the
 * stored and the newly compiled last-value-storage-off flag into planned writes. Second, small
 * helpers build a wildcard pattern, fetch triplet identifiers and flush pending indications.
 * Third, many accessor groups keep a managed object alive behind a GCHandle whose value sits in
 * the first 8 bytes of a native struct; per slot, the order is Alloc, then any number of
 * Get/Peek/Set calls, then Free, which also zeroes the slot. Last, the file walks command rules
 * and alarm tables for language texts and writes HTML and XML report cells.
 */
using System; using System.Collections.Generic; using System.IO; using System.Linq; using System.Text; using System.Text.RegularExpressions; using System.Threading.Tasks; using Siemens.Gms.Comm.RegexLib; using Siemens.Gms.Mgr; using Siemens.Gms.Mgr.Dp; using Siemens.Pvss.Mgr; using Siemens.Pvss.Types; using Siemens.Pvss.Mgr.Intern; using Siemens.Gms.Mgr.Func; using Siemens.Pvss.Mgr.Dp; using System.Globalization; using System.Xml;

internal partial class NativeHalf {
/// <summary>
/// Fills up to three lazily created lists in arr: index 0 gets writes that reset the flag to false,
/// index 1 gets a _userbit14 write of the absent state, and index 2 gets the planned new flag
/// value; arr must therefore hold at least three slots, and any slot already holding a list is
/// appended to rather than replaced.
/// </summary>
unsafe internal static void CollectLastValueStorageOffChanges(HlwaUpdateProperty* e, VisitFmt vfTrace, UpdateProperty ua, List<DpVariant>[] arr) {unchecked{
            /*
             * Comparer
             */
            bool LvsOff = true;
            DpVariant dvOld = ua.m_DvLastValueStorageOff; // From PVSS real world (with flag LvsOff)
            bool Old = false, New;
            PropertyBase pOld = ua.m_PbOld; // From just compiled configuration
            // When the read value carries a client message it is not trusted, so the error is
            // traced, the update is marked failed and Old keeps its default of false.
            if (false == dvOld.HasClientMessage) {
                Old = dvOld.Variant.BoolValue;
            } else {
                TrcWrp.Err("updateLastValueStorageOff::onRead({0}): {1}", ua.m_NameDpeAa, dvOld.ToString());
                ua.m_Failed = true;
            }
            PropertyBase pNew = ua.m_PbNew; // Just compiled
            // A null property counts as "not absent" on both sides, so a missing old or new
            // property alone never triggers the absent/present branch.
            bool noPropOld = (null == pOld) ? false : pOld.hasPropertyAbsent();
            bool noPropNew = (null == pNew) ? false : pNew.hasPropertyAbsent();
            // New is chosen in three ways: no new property means true; context bit 512 set (for
            // example m_Context 0x201) takes the compiled value; otherwise New copies Old, so no
            // change is planned.
            if (null == pNew) {
                New = true; // not m_LastValueStorageOff */
            } else if (0 != ((int)ua.m_Context & 512)) {
                New = pNew.LastValueStorageOff;
            } else {
                New = Old;
            }
            // Runs only when the absent marker differs between the old and new configuration; if
            // the stored flag is currently on, a write of false is queued in arr[0] and Old is
            // treated as false from then on, so the comparison below works against the reset
            // value.
            if (noPropNew != noPropOld) {
                /*
                 * Restore absent/present
                 */
                if (LvsOff == Old) {
                    if (null == arr[0]) {
                        arr[0] = new List<DpVariant>();
                    }
                    // Example: Old true, New true, absent marker changed: arr[0] receives false,
                    // Old becomes false, and the check below then queues true in arr[2], so both
                    // entries end up planned.
                    arr[0].Add(new DpVariant(dvOld._dpIdentifier, false)); // restore absent to "backup"
                    Old = false;
                }
                // The _userbit14 identifier is built from the element name of the old value and
                // carries the new absent state as its boolean.
                DpVariant dvUb14 = new DpVariant(new DpIdentifier("{0}:_original.._userbit14", dvOld.DpIdentifier.NameElementIdAndAbove), noPropNew);
                if (null == arr[1]) {
                    arr[1] = new List<DpVariant>();
                }
                arr[1].Add(dvUb14);
            }
            // Only a real difference between the (possibly reset) old value and the new value
            // produces an entry, so an unchanged flag adds nothing to arr[2].
            if (Old != New) {
                if (null == arr[2]) {
                    arr[2] = new List<DpVariant>();
                }
                arr[2].Add(new DpVariant(dvOld._dpIdentifier, New)); // plan to set PVSS with new
            }
        }}

/// <summary>
/// Builds nameDpAa followed by depth + 1 copies of ".*" and then configEtc; a negative depth adds
/// no wildcard at all.
/// </summary>
unsafe internal static string BuildDpePattern(HlwaDpCopyRead* e, string nameDpAa, int depth, string configEtc) {unchecked{
            var sbDpe = new StringBuilder();
            sbDpe.Append(nameDpAa);
            if (0 <= depth) {
                // Example: nameDpAa "A", depth 1 and configEtc "X" give "A.*.*X"; depth 0 gives
                // "A.*X", and depth -1 gives "AX".
                for (int linearElement = 1 + depth; 0 < linearElement; linearElement -= 1) {
                    sbDpe.Append(".*");
                }
            }
            sbDpe.Append(configEtc);
            return sbDpe.ToString();
        }}
/// <summary>
/// Returns the triplet identifiers and sets dpIdDistrib through the ref parameter when the factory
/// recognises dpId; otherwise it returns null and leaves dpIdDistrib exactly as the caller passed
/// it.
/// </summary>
unsafe internal static DpIdentifier[] GetTripletIdentifiers(HlwaDp2Cov1* e, DpIdentifier dpId, ref DpIdentifier dpIdDistrib) {unchecked{ 
            TripletValStaStim qq = TripletValStaStim.Factory(dpId);
            if (null != qq) {
                dpIdDistrib = qq.m_DpIdDistrib;
                return qq.m_DpIdTriplet;
            }
            return null;
        }}
/// <summary>
/// Sends every queued value as its own one-element batch through IndicateDp2Cov, then empties the
/// queue; a null queue does nothing.
/// </summary>
unsafe internal static void IndicateAsapItemsAndClear(HlwaDp2Cov1* e, InvSrvDp2Cov invSrv) {unchecked{
            var listPeer = invSrv.m_ListIndicateAsap; // Helper for indication
            if (null != listPeer) {
                foreach (var item in listPeer) {
                    var arr = new DpVariant[1];
                    arr[0] = item;
                    IndicateDp2Cov(e, arr, null);
                }
                // Clearing only after the loop means an exception inside IndicateDp2Cov leaves the
                // whole list, including values already sent, in place.
                listPeer.Clear();
            }
        }}
/// <summary>
/// The native struct's first 8 bytes hold the GCHandle value; reading them back and casting to
/// GCHandle recovers the dictionary, and the same shape repeats for every accessor group below.
/// </summary>
[System.Security.SecuritySafeCritical]unsafe internal static Dictionary<DpIdentifier, CacheDp2Cov> GetCacheDictionary(CacheDictionaryHandle* e) {unchecked{
            // The handle value is read as a 64-bit integer, so the slot must hold a value written
            // by the matching Alloc method; after Free has zeroed it, the cast from a zero IntPtr
            // throws InvalidOperationException.
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (Dictionary<DpIdentifier, CacheDp2Cov>)gch.Target;
        }}
/// <summary>
/// Same body as GetCacheDictionary; both names return the current target without changing it.
/// </summary>
[System.Security.SecuritySafeCritical]unsafe internal static Dictionary<DpIdentifier, CacheDp2Cov> ReadCacheDictionary(CacheDictionaryHandle* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (Dictionary<DpIdentifier, CacheDp2Cov>)gch.Target;
        }}
/// <summary>
/// Replaces the object the existing handle refers to without reallocating, so the slot value stays
/// the same and the previous dictionary is no longer kept alive by this handle.
/// </summary>
[System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]unsafe internal static CacheDictionaryHandle* SetCacheDictionary(CacheDictionaryHandle* e, Dictionary<DpIdentifier, CacheDp2Cov> t) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            gch.Target = t;
            return e;
        }}
/// <summary>
/// Releases the handle so the target can be collected, then zeroes the slot; calling it twice or
/// reading afterwards fails on the zero handle.
/// </summary>
[System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]unsafe internal static void FreeCacheDictionaryHandle(CacheDictionaryHandle* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            gch.Free();
            *(long*)e = 0;
        }}
/// <summary>
/// Allocates a handle with a null target so that SetCacheDictionary can fill it later; until then
/// the Get methods return null.
/// </summary>
[System.Diagnostics.DebuggerStepThrough][System.Security.SecuritySafeCritical]unsafe internal static CacheDictionaryHandle* AllocCacheDictionaryHandle(CacheDictionaryHandle* e) {unchecked{
            var h = System.Runtime.InteropServices.GCHandle.Alloc(null);
            *(long *)e = (long)((IntPtr)h).ToPointer();
            return e;
        }}
/// <summary>
/// Get and Peek are identical reads of the InvSrvDp2Cov stored behind the cursor's first 8 bytes.
/// </summary>
[System.Security.SecuritySafeCritical]unsafe internal static InvSrvDp2Cov GetInvSrvDp2Cov(ParserCursor* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (InvSrvDp2Cov)gch.Target;
        }}
[System.Security.SecuritySafeCritical]unsafe internal static InvSrvDp2Cov PeekInvSrvDp2Cov(ParserCursor* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (InvSrvDp2Cov)gch.Target;
        }}
/// <summary>
/// Swaps the target of the existing handle in place; the slot value written by AllocInvSrvDp2Cov is
/// unchanged.
/// </summary>
[System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]unsafe internal static ParserCursor* SetInvSrvDp2Cov(ParserCursor* e, InvSrvDp2Cov t) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            gch.Target = t;
            return e;
        }}
[System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]unsafe internal static void FreeInvSrvDp2Cov(ParserCursor* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            gch.Free();
            *(long*)e = 0;
        }}
/// <summary>
/// Unlike the cache and string-array allocators, this one stores the target at allocation, so a Get
/// right after Alloc already returns t; any earlier slot value is overwritten without being freed.
/// </summary>
unsafe internal static ParserCursor* AllocInvSrvDp2Cov(ParserCursor* e, InvSrvDp2Cov t) {unchecked{
            var h = System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long *)e = (long)((IntPtr)h).ToPointer();
            return e;
        }}
/// <summary>
/// Same handle layout for a string array; AllocStringArrayHandle below starts it with a null
/// target, which Get and Peek return until SetStringArray is called.
/// </summary>
[System.Security.SecuritySafeCritical]unsafe internal static string[] GetStringArray(StringArrayHandle* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (string[])gch.Target;
        }}
[System.Security.SecuritySafeCritical]unsafe internal static string[] PeekStringArray(StringArrayHandle* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (string[])gch.Target;
        }}
[System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]unsafe internal static StringArrayHandle* SetStringArray(StringArrayHandle* e, string[] t) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            gch.Target = t;
            return e;
        }}
[System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]unsafe internal static void FreeStringArray(StringArrayHandle* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            gch.Free();
            *(long*)e = 0;
        }}
/// <summary>
/// The handle is allocated empty; the string array is attached later through SetStringArray.
/// </summary>
[System.Diagnostics.DebuggerStepThrough][System.Security.SecuritySafeCritical]unsafe internal static StringArrayHandle* AllocStringArrayHandle(StringArrayHandle* e) {unchecked{
            var h = System.Runtime.InteropServices.GCHandle.Alloc(null);
            *(long *)e = (long)((IntPtr)h).ToPointer();
            return e;
        }}
/// <summary>
/// Parser state slot holding an InvSrvDp2CopyDp; Get and Peek read it the same way.
/// </summary>
[System.Security.SecuritySafeCritical]unsafe internal static InvSrvDp2CopyDp GetInvSrvDp2CopyDp(ParserState* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (InvSrvDp2CopyDp)gch.Target;
        }}
[System.Security.SecuritySafeCritical]unsafe internal static InvSrvDp2CopyDp PeekInvSrvDp2CopyDp(ParserState* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (InvSrvDp2CopyDp)gch.Target;
        }}
[System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]unsafe internal static ParserState* SetInvSrvDp2CopyDp(ParserState* e, InvSrvDp2CopyDp t) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            gch.Target = t;
            return e;
        }}
[System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]unsafe internal static void FreeInvSrvDp2CopyDp(ParserState* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            gch.Free();
            *(long*)e = 0;
        }}
/// <summary>
/// Allocates the handle with its target in one step and writes the handle value into the state's
/// first 8 bytes.
/// </summary>
unsafe internal static ParserState* AllocInvSrvDp2CopyDp(ParserState* e, InvSrvDp2CopyDp t) {unchecked{
            var h = System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long *)e = (long)((IntPtr)h).ToPointer();
            return e;
        }}
/// <summary>
/// Only read access exists here for a DpIdentifier slot; the handle has to be allocated and filled
/// by other code before these are called.
/// </summary>
[System.Security.SecuritySafeCritical]unsafe internal static DpIdentifier GetDpIdentifier(DpIdentifierHandle* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (DpIdentifier)gch.Target;
        }}
[System.Security.SecuritySafeCritical]unsafe internal static DpIdentifier PeekDpIdentifier(DpIdentifierHandle* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (DpIdentifier)gch.Target;
        }}
/// <summary>
/// Slot holding the list of update back pointers; the returned list is the stored object itself, so
/// adding to it changes what later Get calls see.
/// </summary>
[System.Security.SecuritySafeCritical]unsafe internal static System.Collections.Generic.List<AttributesBase1.UpdateBackptr> GetUpdateBackptrs(UpdateBackptrsHandle* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (System.Collections.Generic.List<AttributesBase1.UpdateBackptr>)gch.Target;
        }}
[System.Security.SecuritySafeCritical]unsafe internal static System.Collections.Generic.List<AttributesBase1.UpdateBackptr> PeekUpdateBackptrs(UpdateBackptrsHandle* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (System.Collections.Generic.List<AttributesBase1.UpdateBackptr>)gch.Target;
        }}
[System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]unsafe internal static UpdateBackptrsHandle* SetUpdateBackptrs(UpdateBackptrsHandle* e, System.Collections.Generic.List<AttributesBase1.UpdateBackptr> t) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            gch.Target = t;
            return e;
        }}
[System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]unsafe internal static void FreeUpdateBackptrs(UpdateBackptrsHandle* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            gch.Free();
            *(long*)e = 0;
        }}
/// <summary>
/// Stores the list at allocation; FreeUpdateBackptrs must be called to release it.
/// </summary>
unsafe internal static UpdateBackptrsHandle* AllocUpdateBackptrs(UpdateBackptrsHandle* e, System.Collections.Generic.List<AttributesBase1.UpdateBackptr> t) {unchecked{
            var h = System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long *)e = (long)((IntPtr)h).ToPointer();
            return e;
        }}
/// <summary>
/// Read-only access to a Function kept behind the scanner state's handle.
/// </summary>
[System.Security.SecuritySafeCritical]unsafe internal static Function GetFunctionHandle(ScannerState* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (Function)gch.Target;
        }}
/// <summary>
/// Read-only access to a CnsTreeNode kept behind its handle.
/// </summary>
[System.Security.SecuritySafeCritical]unsafe internal static CnsTreeNode GetCnsTreeNode2(CnsTreeNodeHandle* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (CnsTreeNode)gch.Target;
        }}
/// <summary>
/// Slot for the runtime-properties reader; Get and Peek behave the same.
/// </summary>
[System.Security.SecuritySafeCritical]unsafe internal static InvSrvDp2ReadRuntimeProperties GetReadRuntimeProperties(ParserBuffer* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (InvSrvDp2ReadRuntimeProperties)gch.Target;
        }}
[System.Security.SecuritySafeCritical]unsafe internal static InvSrvDp2ReadRuntimeProperties PeekReadRuntimeProperties(ParserBuffer* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (InvSrvDp2ReadRuntimeProperties)gch.Target;
        }}
[System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]unsafe internal static ParserBuffer* SetReadRuntimeProperties(ParserBuffer* e, InvSrvDp2ReadRuntimeProperties t) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            gch.Target = t;
            return e;
        }}
[System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]unsafe internal static void FreeReadRuntimeProperties(ParserBuffer* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            gch.Free();
            *(long*)e = 0;
        }}
unsafe internal static ParserBuffer* AllocReadRuntimeProperties(ParserBuffer* e, InvSrvDp2ReadRuntimeProperties t) {unchecked{
            var h = System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long *)e = (long)((IntPtr)h).ToPointer();
            return e;
        }}
/// <summary>
/// Slot for the datapoint type writer, with the same Alloc, Get/Peek, Set and Free sequence as the
/// groups above.
/// </summary>
[System.Security.SecuritySafeCritical]unsafe internal static Siemens.Pvss.Mgr.Dpt.InvSrvDpTypeWrite GetDpTypeWriter(DpTypeWriterHandle* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Dpt.InvSrvDpTypeWrite)gch.Target;
        }}
[System.Security.SecuritySafeCritical]unsafe internal static Siemens.Pvss.Mgr.Dpt.InvSrvDpTypeWrite PeekDpTypeWriter(DpTypeWriterHandle* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Dpt.InvSrvDpTypeWrite)gch.Target;
        }}
[System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]unsafe internal static DpTypeWriterHandle* SetDpTypeWriter(DpTypeWriterHandle* e, Siemens.Pvss.Mgr.Dpt.InvSrvDpTypeWrite t) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            gch.Target = t;
            return e;
        }}
[System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]unsafe internal static void FreeDpTypeWriter(DpTypeWriterHandle* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            gch.Free();
            *(long*)e = 0;
        }}
unsafe internal static DpTypeWriterHandle* AllocDpTypeWriter(DpTypeWriterHandle* e, Siemens.Pvss.Mgr.Dpt.InvSrvDpTypeWrite t) {unchecked{
            var h = System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long *)e = (long)((IntPtr)h).ToPointer();
            return e;
        }}
/// <summary>
/// Slot for the datapoint type read-or-create service, following the same handle sequence.
/// </summary>
[System.Security.SecuritySafeCritical]unsafe internal static Siemens.Pvss.Mgr.Dpt.InvSrvDpTypeReadOrCreate GetDpTypeReadOrCreate(DpTypeReadOrCreateHandle* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Dpt.InvSrvDpTypeReadOrCreate)gch.Target;
        }}
[System.Security.SecuritySafeCritical]unsafe internal static Siemens.Pvss.Mgr.Dpt.InvSrvDpTypeReadOrCreate PeekDpTypeReadOrCreate(DpTypeReadOrCreateHandle* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Dpt.InvSrvDpTypeReadOrCreate)gch.Target;
        }}
[System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]unsafe internal static DpTypeReadOrCreateHandle* SetDpTypeReadOrCreate(DpTypeReadOrCreateHandle* e, Siemens.Pvss.Mgr.Dpt.InvSrvDpTypeReadOrCreate t) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            gch.Target = t;
            return e;
        }}
[System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]unsafe internal static void FreeDpTypeReadOrCreate(DpTypeReadOrCreateHandle* e) {unchecked{
            var h = new IntPtr(*(long*)e);
            var gch = (System.Runtime.InteropServices.GCHandle)h;
            gch.Free();
            *(long*)e = 0;
        }}
unsafe internal static DpTypeReadOrCreateHandle* AllocDpTypeReadOrCreate(DpTypeReadOrCreateHandle* e, Siemens.Pvss.Mgr.Dpt.InvSrvDpTypeReadOrCreate t) {unchecked{
            var h = System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long *)e = (long)((IntPtr)h).ToPointer();
            return e;
        }}
/// <summary>
/// Visits the rules in the collection's enumeration order, one ProcessCommandRule call each.
/// </summary>
unsafe internal static void ProcessCommandRules(HlwaFuncDistinctLangText* e, CommandRules crsDest) {unchecked{
            foreach (var item in crsDest) {
                ProcessCommandRule(e, item);
            }
        }}
/// <summary>
/// A rule without a label is skipped completely, including the labels of its parameter overrides.
/// </summary>
unsafe internal static void ProcessCommandRule(HlwaFuncDistinctLangText* e, CommandRule crDest) {unchecked{
            if (null != crDest.m_Label) {
                AddCommandRuleLangText(e, crDest, true);
                // Only overrides that have their own label add text; unlabelled values inside a
                // labelled rule are passed over.
                foreach (var item in crDest.Values) {
                    if (null != item.m_Label) {
                        AddCommandParameterOverrideLangText(e, item);
                    }
                }
            }
        }}
/// <summary>
/// Adding the rule's text as well keeps the labelled override together with its owning rule even
/// when the call starts from the override.
/// </summary>
unsafe internal static void ProcessCommandParameterOverride(HlwaFuncDistinctLangText* e, CommandRule crDest, CommandParameterOverride cpoDest) {unchecked{
            if (null != cpoDest.m_Label) {
                AddCommandRuleLangText(e, crDest, true);
                AddCommandParameterOverrideLangText(e, cpoDest);
            }
        }}
/// <summary>
/// Each row is handed to haj in the order the rows enumerate.
/// </summary>
unsafe internal static void ProcessAlarmTableWorkstation(HlwaFuncDistinctLangText* e, AlarmTableWorkstation atwDest) {unchecked{
            foreach (var item in atwDest.Rows) {
                haj(e, item);
            }
        }}
/// <summary>
/// had is called with the row before the cell text is added for the given column.
/// </summary>
unsafe internal static void ProcessAlarmCell(HlwaFuncDistinctLangText* e, AlarmRow arDest, AlarmRow.eColumn columnId, AlarmCell acDest) {unchecked{
            had(e, arDest);
            AddAlarmCellLangText(e, acDest, columnId);
        }}
/// <summary>
/// Linear search: the first item whose key equals indx supplies its current text, so with duplicate
/// keys the earlier item wins.
/// </summary>
unsafe internal static string GetReplicaItemText(HlwaReportReplica* e, uint indx, TxGroupRaw tgr) {unchecked{
            foreach (var item in tgr.Items) {
                if (indx == item.Key_Value) {
                    return item.Text.ContentCurrent;
                }
            }
            // uint.MaxValue gets a fixed readable label instead of the generic fallback.
            if (uint.MaxValue == indx) {
                return "UInt32::MaxValue";
            }
            // Example: an unknown index 7 yields "??7??", formatted with the invariant culture.
            return String.Format(CultureInfo.InvariantCulture, "??{0}??", indx);
        }}
/// <summary>
/// A null or empty list produces just "&lt;td&gt;&lt;/td&gt;", with no badge and no XML items.
/// </summary>
unsafe internal static void WriteStringListCell(HlwaReportReplica* e, TextWriter wrHtml, XmlWriter wrXml, List<string> list, string title, int header, HlwaReportReplica.eStyle style, string xmlElem) {unchecked{
            wrHtml.Write("<td>");
            if (null != list && 0 != list.Count) {
                WriteStyledBadge(e, wrHtml, wrXml, title, header, style);
                foreach (var item in list) {
                    // For each entry the XML item is written first, then a line break and the
                    // value go into the HTML cell.
                    WriteXmlItem(e, wrXml, item, header, xmlElem);
                    wrHtml.Write("<br/>");
                    wrHtml.Write(item);
                }
            }
            wrHtml.Write("</td>");
        }}
/// <summary>
/// Normalises s, records it as a D1 element with attributes h1 and v, renders the HTML cell, and
/// returns the normalised value so the caller can reuse it, for example as the next sentinel.
/// </summary>
unsafe internal static string WriteStringCell(HlwaReportReplica* e, TextWriter wrHtml, XmlWriter wrXml, string sentinel, string s, string title, int header, HlwaReportReplica.eStyle style) {unchecked{
            // Later steps, including the return value, use the normalised string rather than the
            // argument.
            s = HelperFormat.StringAsIs(s);
            // The D1 element is written whether or not the value is null or empty.
            wrXml.WriteStartElement("D1");
            var h = header;
            wrXml.WriteAttributeString("h1", h.ToString());
            wrXml.WriteAttributeString("v", s);
            wrXml.WriteEndElement();
            wrHtml.Write("<td>");
            WriteStyledBadge(e, wrHtml, wrXml, title, header, style);
            // CompareOrdinal treats two nulls as equal, so the null test stops a null value from
            // being labelled "not changed" when the sentinel is also null.
            if (0 == String.CompareOrdinal(s, sentinel) && null != s) {
                wrHtml.Write(" <span class='badge badge-secondary'>not changed</span>");
            }
            // Null and empty values get distinct fixed placeholders in the cell, so the two cases
            // stay apart in the report.
            if (null == s) {
                wrHtml.Write("<br/>null</td>");
            } else if (0 == s.Length) {
                wrHtml.Write("<br/>String::EmptyformatRule</td>");
            } else {
                // The value is HTML-encoded and then inserted through a format string.
                wrHtml.Write("<br/>{0}</td>", Engine.htmlEncode(s));
            }
            // The caller receives the normalised string.
            return s;
        }}
/// <summary>
/// Same layout as the string list cell, but each entry is shown by its Name.
/// </summary>
unsafe internal static void WriteDpIdentifierListCell(HlwaReportReplica* e, TextWriter wrHtml, XmlWriter wrXml, List<DpIdentifier> list, string title, int header, HlwaReportReplica.eStyle style, string xmlElem) {unchecked{
            wrHtml.Write("<td>");
            if (null != list && 0 != list.Count) {
                WriteStyledBadge(e, wrHtml, wrXml, title, header, style);
                foreach (var item in list) {
                    // Both the XML item and the HTML line use the identifier's Name.
                    WriteXmlItem(e, wrXml, item.Name, header, xmlElem);
                    wrHtml.Write("<br/>");
                    wrHtml.Write(item.Name);
                }
            }
            wrHtml.Write("</td>");
        }}
/// <summary>
/// Single identifier cell: the D1 element and the badge are always written, even when the name is
/// empty.
/// </summary>
unsafe internal static void WriteDpIdentifierCell(HlwaReportReplica* e, TextWriter wrHtml, XmlWriter wrXml, DpIdentifier dpId, string title, int header, HlwaReportReplica.eStyle style) {unchecked{
            // The name is produced by HelperFormat.DpIdentifierName and used for both the XML
            // attribute and the HTML text.
            string s = HelperFormat.DpIdentifierName(dpId);
            wrXml.WriteStartElement("D1");
            var h = header;
            wrXml.WriteAttributeString("h1", h.ToString());
            wrXml.WriteAttributeString("v", s);
            wrXml.WriteEndElement();
            wrHtml.Write("<td>");
            WriteStyledBadge(e, wrHtml, wrXml, title, header, style);
            // The name is passed as a format argument, so braces inside it are not parsed as
            // format items.
            wrHtml.Write("<br/>{0}</td>", s);
        }}
/// <summary>
/// Mapper list cell: empty or null lists leave an empty cell, as in the other list writers.
/// </summary>
unsafe internal static void WriteMapperListCell(HlwaReportReplica* e, TextWriter wrHtml, XmlWriter wrXml, List<Mapper> list, string title, int header, HlwaReportReplica.eStyle style, string xmlElem) {unchecked{
            wrHtml.Write("<td>");
            if (null != list && 0 != list.Count) {
                WriteStyledBadge(e, wrHtml, wrXml, title, header, style);
                foreach (var item in list) {
                    // The XML item holds only the function name, while the HTML line below also
                    // shows the view type.
                    WriteXmlItem(e, wrXml, item.FunctionName, header, xmlElem);
                    wrHtml.Write("<br/>");
                    // Example: a mapper with function "F" and view type "V" is rendered as "F [V
                    // View]".
                    wrHtml.Write("{0} [{1} View]", item.FunctionName, item.CnsViewType);
                }
            }
            wrHtml.Write("</td>");
        }}
}
