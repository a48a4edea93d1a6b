/*
 * Links managed objects to native handle slots through GCHandle, so that a native struct can hold
 * a .NET object as one 64-bit value. Each object kind has the same set of static methods. Alloc
 * creates a GCHandle for the object and writes its value into the first eight bytes of the slot.
 * Get reads that value back, rebuilds the GCHandle and casts its Target. Set replaces the Target
 * of the existing handle, and Free releases the handle and writes zero into the slot. Calls on one
 * slot must go Alloc, then any Gets or Sets, then one Free; two further helpers turn numeric CNS
 * notification and action codes into names.
 */
#pragma warning disable CS0108
#pragma warning disable CS1591
#pragma warning disable CS8600
#pragma warning disable CS8601
#pragma warning disable CS8602
#pragma warning disable CS8618
using System;
using System.Diagnostics;
using System.Security;

// Global
	#region CHECKOBJS
	internal partial class NativeHalf
	{
        #region GetCascadeServer
        /// <summary>
        /// Returns the object held by the GCHandle whose value sits in the slot at e. The slot must
        /// have been filled by AllocCascadeServer and not yet passed to FreeCascadeServer.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Intern.IInvCascadeServer GetCascadeServer(CascadeServerHandle* e)
        {
            // Reads the first eight bytes at e as a long, whatever the declared layout of
            // CascadeServerHandle, which matches the long that AllocCascadeServer writes. In a
            // 32-bit process the IntPtr constructor accepts this value because it came from a
            // 32-bit pointer.
            var h = new System.IntPtr(*(long*)e);
            // The explicit conversion rebuilds the GCHandle from its raw value. A zero slot, as
            // FreeCascadeServer leaves it, makes this conversion throw InvalidOperationException
            // instead of yielding an object.
            var g = (System.Runtime.InteropServices.GCHandle)h;
            // Target is null if the handle was allocated for null or later Set to null, and the
            // cast then returns null. A non-null object of another type makes the cast throw
            // InvalidCastException.
            return (Siemens.Pvss.Mgr.Intern.IInvCascadeServer)g.Target;
        }
        #endregion
				#region GetCascadeServerAlt
        /// <summary>
        /// Repeats the three steps of GetCascadeServer on the same slot, so both getters return the
        /// same object and throw on the same inputs.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Intern.IInvCascadeServer GetCascadeServerAlt(CascadeServerHandle* e)
        {
            // Like the primary getter, this reads eight bytes, so e must point to at least eight
            // readable bytes.
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Intern.IInvCascadeServer)g.Target;
        }
        #endregion
				#region SetCascadeServer
        /// <summary>
        /// Points the existing handle at t without allocating a new one. The slot value stays the
        /// same, so any copy of it held elsewhere resolves to t on its next Get. Returns e so the
        /// call can be nested in an expression.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe CascadeServerHandle* SetCascadeServer(CascadeServerHandle* e, Siemens.Pvss.Mgr.Intern.IInvCascadeServer t)
        {
            // The slot must already hold a live handle; a zeroed slot throws when it is converted
            // on the next line.
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            // Changing Target keeps the same handle, so this handle no longer keeps the previous
            // object alive. That object can be collected if nothing else references it.
            g.Target = t;
            return e;
        }
        #endregion
				#region FreeCascadeServer
        /// <summary>
        /// Releases the handle and zeroes the slot. Afterwards any Get, Set or Free on this slot
        /// throws InvalidOperationException, because zero cannot be converted to a GCHandle.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeCascadeServer(CascadeServerHandle* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            // The slot is zeroed only after Free returns. If Free throws, the next line is skipped
            // and the slot keeps its old value.
            g.Free();
            *(long*)e=0;
        }
        #endregion
				#region AllocCascadeServer
        /// <summary>
        /// Creates a normal, unpinned GCHandle that keeps t alive until the matching Free, even
        /// when no managed reference to t remains. The GC can still move t, because the slot holds
        /// only the handle and never the object's address. Whatever the slot held before is
        /// overwritten without being read.
        /// </summary>
        internal static unsafe CascadeServerHandle* AllocCascadeServer(CascadeServerHandle* e, Siemens.Pvss.Mgr.Intern.IInvCascadeServer t)
        {
            // GCHandle.Alloc accepts null and gives a handle whose Target is null. The explicit
            // IntPtr conversion yields the raw handle value, which is then stored as a long, so
            // the slot needs eight writable bytes even in a 32-bit process.
            var h = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long*)e=(long)h.ToPointer();
            // Returning e lets the caller pass the filled slot straight on.
            return e;
        }
        #endregion
				#region GetCmdDefRead
        /// <summary>
        /// Resolves a BufferSlot to the InvSrvCmdDefRead object stored by AllocCmdDefRead or last
        /// replaced by SetCmdDefRead.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Gms.Mgr.Func.InvSrvCmdDefRead GetCmdDefRead(BufferSlot* e)
        {
            // Reads the stored handle value. BufferSlot is only used as the place where eight
            // bytes begin; none of its fields are read by name.
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            // Throws InvalidCastException if the slot's handle refers to an object that is not an
            // InvSrvCmdDefRead. This can happen when the same slot was filled through another
            // kind's Alloc or Set.
            return (Siemens.Gms.Mgr.Func.InvSrvCmdDefRead)g.Target;
        }
        #endregion
				#region GetCmdDefReadAlt
        /// <summary>
        /// Performs the same steps as GetCmdDefRead, so the two methods can be swapped freely.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Gms.Mgr.Func.InvSrvCmdDefRead GetCmdDefReadAlt(BufferSlot* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Gms.Mgr.Func.InvSrvCmdDefRead)g.Target;
        }
        #endregion
				#region SetCmdDefRead
        /// <summary>
        /// Replaces the InvSrvCmdDefRead held by the slot's handle while the slot value stays the
        /// same. It works only between AllocCmdDefRead and FreeCmdDefRead.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe BufferSlot* SetCmdDefRead(BufferSlot* e, Siemens.Gms.Mgr.Func.InvSrvCmdDefRead t)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            // After this assignment, GetCmdDefRead and GetCmdDefReadAlt on this slot return t.
            g.Target = t;
            return e;
        }
        #endregion
				#region FreeCmdDefRead
        /// <summary>
        /// Ends the lifetime of the handle created by AllocCmdDefRead. The object stays alive only
        /// if other references to it remain.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeCmdDefRead(BufferSlot* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            // A second call on the same slot reads the zero written below and throws on the
            // conversion, so this line is not reached twice for one handle.
            g.Free();
            *(long*)e=0;
        }
        #endregion
				#region AllocCmdDefRead
        /// <summary>
        /// Stores a new handle to t in the BufferSlot. A later Get, Set or Free on this slot uses
        /// that handle until FreeCmdDefRead zeroes it.
        /// </summary>
        internal static unsafe BufferSlot* AllocCmdDefRead(BufferSlot* e, Siemens.Gms.Mgr.Func.InvSrvCmdDefRead t)
        {
            // Each call allocates a separate handle, even for an object that already has one, so
            // two Alloc calls give two distinct slot values.
            var h = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long*)e=(long)h.ToPointer();
            return e;
        }
        #endregion
				#region GetCmdDefDelete
        /// <summary>
        /// Returns the InvSrvCmdDefDelete object that the BufferPool slot refers to.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Gms.Mgr.Func.InvSrvCmdDefDelete GetCmdDefDelete(BufferPool* e)
        {
            // A BufferPool* that does not point to a slot filled by AllocCmdDefDelete yields
            // whatever eight bytes are there. The conversion on the next line does not check them
            // against live handles.
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            // The result is the object currently held by the handle, so it reflects the latest
            // SetCmdDefDelete, not the object first passed to AllocCmdDefDelete.
            return (Siemens.Gms.Mgr.Func.InvSrvCmdDefDelete)g.Target;
        }
        #endregion
				#region GetCmdDefDeleteAlt
        /// <summary>
        /// Same lookup as GetCmdDefDelete on the same BufferPool slot.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Gms.Mgr.Func.InvSrvCmdDefDelete GetCmdDefDeleteAlt(BufferPool* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Gms.Mgr.Func.InvSrvCmdDefDelete)g.Target;
        }
        #endregion
				#region SetCmdDefDelete
        /// <summary>
        /// Rebinds the BufferPool slot's handle to t. The handle value is unchanged, so the slot
        /// itself is not written.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe BufferPool* SetCmdDefDelete(BufferPool* e, Siemens.Gms.Mgr.Func.InvSrvCmdDefDelete t)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            // t may be null, in which case later Gets return null instead of throwing.
            g.Target = t;
            return e;
        }
        #endregion
				#region FreeCmdDefDelete
        /// <summary>
        /// Frees the InvSrvCmdDefDelete handle and leaves zero in the slot.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeCmdDefDelete(BufferPool* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            // GCHandle is a struct, so g is a copy. Free still releases the underlying handle, and
            // the zero written next is what marks the slot as empty for later calls.
            g.Free();
            *(long*)e=0;
        }
        #endregion
				#region AllocCmdDefDelete
        /// <summary>
        /// Creates the handle for an InvSrvCmdDefDelete and records it in the BufferPool slot.
        /// </summary>
        internal static unsafe BufferPool* AllocCmdDefDelete(BufferPool* e, Siemens.Gms.Mgr.Func.InvSrvCmdDefDelete t)
        {
            var h = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long*)e=(long)h.ToPointer();
            // The returned pointer equals the input pointer; no memory is allocated for the slot
            // itself.
            return e;
        }
        #endregion
				#region GetCmdDefCreate
        /// <summary>
        /// Maps a BufferLease slot back to its InvSrvCmdDefCreate object through the stored
        /// GCHandle value.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Gms.Mgr.Func.InvSrvCmdDefCreate GetCmdDefCreate(BufferLease* e)
        {
            // The value read here is the one written by AllocCmdDefCreate, for example a handle
            // value h stored as (long)h and read back unchanged.
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Gms.Mgr.Func.InvSrvCmdDefCreate)g.Target;
        }
        #endregion
				#region GetCmdDefCreateAlt
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Gms.Mgr.Func.InvSrvCmdDefCreate GetCmdDefCreateAlt(BufferLease* e)
        {
            var h = new System.IntPtr(*(long*)e);
            // Alternate entry with steps identical to GetCmdDefCreate.
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Gms.Mgr.Func.InvSrvCmdDefCreate)g.Target;
        }
        #endregion
				#region SetCmdDefCreate
        /// <summary>
        /// Swaps the InvSrvCmdDefCreate held for this BufferLease slot.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe BufferLease* SetCmdDefCreate(BufferLease* e, Siemens.Gms.Mgr.Func.InvSrvCmdDefCreate t)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            // Only the handle's Target changes, so the slot value read on the previous line stays
            // valid.
            g.Target = t;
            return e;
        }
        #endregion
				#region FreeCmdDefCreate
        /// <summary>
        /// Frees the BufferLease slot's handle. After this the slot must be filled again by
        /// AllocCmdDefCreate before any Get or Set.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeCmdDefCreate(BufferLease* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Free();
            *(long*)e=0;
        }
        #endregion
				#region AllocCmdDefCreate
        /// <summary>
        /// Fills a BufferLease slot with a fresh handle to t.
        /// </summary>
        internal static unsafe BufferLease* AllocCmdDefCreate(BufferLease* e, Siemens.Gms.Mgr.Func.InvSrvCmdDefCreate t)
        {
            // The handle stays allocated until FreeCmdDefCreate releases it.
            var h = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long*)e=(long)h.ToPointer();
            return e;
        }
        #endregion
    }
	#endregion

	#region ACHECKS
	internal partial class NativeHalf
	{
        #region NotifyObservation
        /// <summary>
        /// Takes an observer pointer, an Observation value and pointers to a path, a message and a
        /// node.
        /// </summary>
        internal static unsafe void NotifyObservation(Siemens.Pvss.Mgr.Intern.PvssMgrCnsObserver* e, global::Siemens.Pvss.Mgr.Cns.Observation observation, CharString* path, DpMsgManipCNS* msg, CNSNode* cn)
        {
        }
        #endregion
        #region DescribeNotification
        /// <summary>
        /// Maps a CNS notification code to its name. Codes 0 to 4 have names; any other value,
        /// negative ones included, yields "?=" followed by the number, so 9 gives "?=9".
        /// </summary>
        internal static string DescribeNotification(int what)
        {
            switch (what) {
            case 0: return "SYSTEM_NAMES_CHANGED";
            case 1: return "VIEW_SEPARATOR_CHANGED";
            case 2: return "NAMES_CHANGED";
            case 3: return "DATA_CHANGED";
            case 4: return "STRUCTURE_CHANGED";
            }
            // InvariantCulture keeps the number's text independent of the thread culture. For
            // example, -2 always prints as "?=-2".
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "?={0}", what);
        }
        #endregion
				#region DescribeAction
        /// <summary>
        /// Maps a CNS action code to its name. Codes 0 to 11 have names, and anything else falls
        /// through to the "?=" form, so 12 gives "?=12".
        /// </summary>
        internal static string DescribeAction(int what)
        {
            switch (what) {
            case 0: return "NO_ACTION";
            case 1: return "SYSTEM_NAMES";
            case 2: return "CREATE_VIEW";
            case 3: return "DELETE_VIEW";
            case 4: return "CHANGE_VIEW_NAMES";
            case 5: return "CHANGE_VIEW_SEPARATORS";
            case 6: return "CREATE_TREE";
            case 7: return "DELETE_TREE";
            case 8: return "CHANGE_TREE";
            case 9: return "ADD_TREE";
            case 10: return "CHANGE_NODE_NAMES";
            case 11: return "CHANGE_NODE_DATA";
            }
            // Same fallback format as DescribeNotification, so unknown codes from both helpers
            // look alike in text.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "?={0}", what);
        }
        #endregion
				#region GetCnsRead
        /// <summary>
        /// Returns the InvSrvCnsRead object whose handle is stored in the SessionKey slot.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Cns.InvSrvCnsRead GetCnsRead(SessionKey* e)
        {
            // Reads the full eight bytes even if the caller's SessionKey is smaller, so the slot
            // must be at least that large.
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Cns.InvSrvCnsRead)g.Target;
        }
        #endregion
				#region GetCnsReadAlt
        /// <summary>
        /// Identical to GetCnsRead.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Cns.InvSrvCnsRead GetCnsReadAlt(SessionKey* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Cns.InvSrvCnsRead)g.Target;
        }
        #endregion
				#region SetCnsRead
        /// <summary>
        /// Repoints the SessionKey slot's existing handle at t.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe SessionKey* SetCnsRead(SessionKey* e, Siemens.Pvss.Mgr.Cns.InvSrvCnsRead t)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Target = t;
            return e;
        }
        #endregion
				#region FreeCnsRead
        /// <summary>
        /// Releases the InvSrvCnsRead handle and clears the SessionKey slot.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeCnsRead(SessionKey* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Free();
            *(long*)e=0;
        }
        #endregion
				#region AllocCnsRead
        /// <summary>
        /// Allocates a handle for an InvSrvCnsRead and writes it into the SessionKey slot.
        /// </summary>
        internal static unsafe SessionKey* AllocCnsRead(SessionKey* e, Siemens.Pvss.Mgr.Cns.InvSrvCnsRead t)
        {
            var h = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long*)e=(long)h.ToPointer();
            return e;
        }
        #endregion
				#region GetCnsObserve
        /// <summary>
        /// Looks up the InvSrvCnsObserve object behind a SessionToken slot.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Cns.InvSrvCnsObserve GetCnsObserve(SessionToken* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            // A zeroed slot never reaches this cast, because the handle conversion on the previous
            // line throws first.
            return (Siemens.Pvss.Mgr.Cns.InvSrvCnsObserve)g.Target;
        }
        #endregion
				#region GetCnsObserveAlt
        /// <summary>
        /// Identical to GetCnsObserve.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Cns.InvSrvCnsObserve GetCnsObserveAlt(SessionToken* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Cns.InvSrvCnsObserve)g.Target;
        }
        #endregion
				#region SetCnsObserve
        /// <summary>
        /// Replaces the InvSrvCnsObserve held for this SessionToken without allocating a new
        /// handle.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe SessionToken* SetCnsObserve(SessionToken* e, Siemens.Pvss.Mgr.Cns.InvSrvCnsObserve t)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Target = t;
            return e;
        }
        #endregion
				#region FreeCnsObserve
        /// <summary>
        /// Frees the SessionToken slot's handle and zeroes the slot, which makes later lookups on
        /// it throw.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeCnsObserve(SessionToken* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Free();
            *(long*)e=0;
        }
        #endregion
				#region AllocCnsObserve
        /// <summary>
        /// Stores a new handle to an InvSrvCnsObserve in the SessionToken slot.
        /// </summary>
        internal static unsafe SessionToken* AllocCnsObserve(SessionToken* e, Siemens.Pvss.Mgr.Cns.InvSrvCnsObserve t)
        {
            var h = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long*)e=(long)h.ToPointer();
            return e;
        }
        #endregion
				#region GetDpVariant
        /// <summary>
        /// Returns the DpVariant held by the handle in a DpVariantHandle slot. Unlike most kinds in
        /// this class, it has no Alt getter.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Types.DpVariant GetDpVariant(DpVariantHandle* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            // If DpVariant is a value type, this cast unboxes the stored object; if it is a
            // reference type, the cast just checks the type.
            return (Siemens.Pvss.Types.DpVariant)g.Target;
        }
        #endregion
				#region SetDpVariant
        /// <summary>
        /// Replaces the DpVariant held by the slot's handle.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe DpVariantHandle* SetDpVariant(DpVariantHandle* e, Siemens.Pvss.Types.DpVariant t)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            // Assigning t to Target boxes it if DpVariant is a value type, so later Gets return a
            // copy, not the caller's variable.
            g.Target = t;
            return e;
        }
        #endregion
				#region FreeDpVariant
        /// <summary>
        /// Frees the DpVariant handle and zeroes its slot.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeDpVariant(DpVariantHandle* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Free();
            *(long*)e=0;
        }
        #endregion
				#region AllocDpVariant
        /// <summary>
        /// Creates a handle for t and records it in the DpVariantHandle slot.
        /// </summary>
        internal static unsafe DpVariantHandle* AllocDpVariant(DpVariantHandle* e, Siemens.Pvss.Types.DpVariant t)
        {
            var h = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long*)e=(long)h.ToPointer();
            return e;
        }
        #endregion
				#region GetCnsTreeNode
        /// <summary>
        /// Returns the CnsTreeNode behind a CnsTreeNodeHandle slot; like DpVariant, this kind has
        /// no Alt getter.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Types.CnsTreeNode GetCnsTreeNode(CnsTreeNodeHandle* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Types.CnsTreeNode)g.Target;
        }
        #endregion
				#region SetCnsTreeNode
        /// <summary>
        /// Rebinds the CnsTreeNodeHandle slot's handle to another CnsTreeNode.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe CnsTreeNodeHandle* SetCnsTreeNode(CnsTreeNodeHandle* e, Siemens.Pvss.Types.CnsTreeNode t)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Target = t;
            return e;
        }
        #endregion
				#region FreeCnsTreeNode
        /// <summary>
        /// Frees the CnsTreeNode handle and leaves zero in the slot.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeCnsTreeNode(CnsTreeNodeHandle* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Free();
            *(long*)e=0;
        }
        #endregion
				#region AllocCnsTreeNode
        /// <summary>
        /// Allocates a handle for a CnsTreeNode and stores it in the slot.
        /// </summary>
        internal static unsafe CnsTreeNodeHandle* AllocCnsTreeNode(CnsTreeNodeHandle* e, Siemens.Pvss.Types.CnsTreeNode t)
        {
            var h = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long*)e=(long)h.ToPointer();
            return e;
        }
        #endregion
				#region GetCnsPersist
        /// <summary>
        /// Returns the InvSrvCnsPersist object referenced from a SessionMarker slot.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Cns.InvSrvCnsPersist GetCnsPersist(SessionMarker* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Cns.InvSrvCnsPersist)g.Target;
        }
        #endregion
				#region GetCnsPersistAlt
        /// <summary>
        /// Same steps as GetCnsPersist.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Cns.InvSrvCnsPersist GetCnsPersistAlt(SessionMarker* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Cns.InvSrvCnsPersist)g.Target;
        }
        #endregion
				#region SetCnsPersist
        /// <summary>
        /// Replaces the InvSrvCnsPersist object while the SessionMarker slot value stays the same.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe SessionMarker* SetCnsPersist(SessionMarker* e, Siemens.Pvss.Mgr.Cns.InvSrvCnsPersist t)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Target = t;
            return e;
        }
        #endregion
				#region FreeCnsPersist
        /// <summary>
        /// Releases the SessionMarker slot's handle and zeroes the slot.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeCnsPersist(SessionMarker* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Free();
            *(long*)e=0;
        }
        #endregion
				#region AllocCnsPersist
        /// <summary>
        /// Allocates a handle for an InvSrvCnsPersist and writes it to the SessionMarker slot.
        /// </summary>
        internal static unsafe SessionMarker* AllocCnsPersist(SessionMarker* e, Siemens.Pvss.Mgr.Cns.InvSrvCnsPersist t)
        {
            var h = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long*)e=(long)h.ToPointer();
            return e;
        }
        #endregion
				#region GetCnsCreateNode
        /// <summary>
        /// Resolves a ChannelLease slot to its InvSrvCnsCreateNode object.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Cns.InvSrvCnsCreateNode GetCnsCreateNode(ChannelLease* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Cns.InvSrvCnsCreateNode)g.Target;
        }
        #endregion
				#region GetCnsCreateNodeAlt
        /// <summary>
        /// Same steps as GetCnsCreateNode.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Cns.InvSrvCnsCreateNode GetCnsCreateNodeAlt(ChannelLease* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Cns.InvSrvCnsCreateNode)g.Target;
        }
        #endregion
				#region SetCnsCreateNode
        /// <summary>
        /// Rebinds the ChannelLease slot's handle to t.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe ChannelLease* SetCnsCreateNode(ChannelLease* e, Siemens.Pvss.Mgr.Cns.InvSrvCnsCreateNode t)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Target = t;
            return e;
        }
        #endregion
				#region FreeCnsCreateNode
        /// <summary>
        /// Frees the InvSrvCnsCreateNode handle and zeroes the ChannelLease slot.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeCnsCreateNode(ChannelLease* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Free();
            *(long*)e=0;
        }
        #endregion
				#region AllocCnsCreateNode
        /// <summary>
        /// Allocates a handle for an InvSrvCnsCreateNode in the ChannelLease slot.
        /// </summary>
        internal static unsafe ChannelLease* AllocCnsCreateNode(ChannelLease* e, Siemens.Pvss.Mgr.Cns.InvSrvCnsCreateNode t)
        {
            var h = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long*)e=(long)h.ToPointer();
            return e;
        }
        #endregion
				#region GetCnsUpdateView
        /// <summary>
        /// Returns the InvSrvCnsUpdateView object held through a CnsUpdateViewHandle slot.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Cns.InvSrvCnsUpdateView GetCnsUpdateView(CnsUpdateViewHandle* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Cns.InvSrvCnsUpdateView)g.Target;
        }
        #endregion
				#region GetCnsUpdateViewAlt
        /// <summary>
        /// Same steps as GetCnsUpdateView.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Cns.InvSrvCnsUpdateView GetCnsUpdateViewAlt(CnsUpdateViewHandle* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Cns.InvSrvCnsUpdateView)g.Target;
        }
        #endregion
				#region SetCnsUpdateView
        /// <summary>
        /// Replaces the object behind the CnsUpdateViewHandle slot and returns the slot pointer.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe CnsUpdateViewHandle* SetCnsUpdateView(CnsUpdateViewHandle* e, Siemens.Pvss.Mgr.Cns.InvSrvCnsUpdateView t)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Target = t;
            return e;
        }
        #endregion
				#region FreeCnsUpdateView
        /// <summary>
        /// Frees the update-view handle and writes zero to its slot.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeCnsUpdateView(CnsUpdateViewHandle* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Free();
            *(long*)e=0;
        }
        #endregion
				#region AllocCnsUpdateView
        /// <summary>
        /// Creates and stores a handle for an InvSrvCnsUpdateView.
        /// </summary>
        internal static unsafe CnsUpdateViewHandle* AllocCnsUpdateView(CnsUpdateViewHandle* e, Siemens.Pvss.Mgr.Cns.InvSrvCnsUpdateView t)
        {
            var h = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long*)e=(long)h.ToPointer();
            return e;
        }
        #endregion
				#region GetCnsDeleteView
        /// <summary>
        /// Returns the InvSrvCnsDeleteView object referenced from a ChannelBuffer slot.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Cns.InvSrvCnsDeleteView GetCnsDeleteView(ChannelBuffer* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Cns.InvSrvCnsDeleteView)g.Target;
        }
        #endregion
				#region GetCnsDeleteViewAlt
        /// <summary>
        /// Same steps as GetCnsDeleteView.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Cns.InvSrvCnsDeleteView GetCnsDeleteViewAlt(ChannelBuffer* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Cns.InvSrvCnsDeleteView)g.Target;
        }
        #endregion
				#region SetCnsDeleteView
        /// <summary>
        /// Rebinds the ChannelBuffer slot's handle to another InvSrvCnsDeleteView.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe ChannelBuffer* SetCnsDeleteView(ChannelBuffer* e, Siemens.Pvss.Mgr.Cns.InvSrvCnsDeleteView t)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Target = t;
            return e;
        }
        #endregion
				#region FreeCnsDeleteView
        /// <summary>
        /// Frees the ChannelBuffer slot's handle and zeroes the slot.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeCnsDeleteView(ChannelBuffer* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Free();
            *(long*)e=0;
        }
        #endregion
				#region AllocCnsDeleteView
        /// <summary>
        /// Allocates a handle for an InvSrvCnsDeleteView in the ChannelBuffer slot.
        /// </summary>
        internal static unsafe ChannelBuffer* AllocCnsDeleteView(ChannelBuffer* e, Siemens.Pvss.Mgr.Cns.InvSrvCnsDeleteView t)
        {
            var h = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long*)e=(long)h.ToPointer();
            return e;
        }
        #endregion
				#region GetCnsDeleteTree
        /// <summary>
        /// Returns the InvSrvCnsDeleteTree object behind a ChannelFlag slot. ChannelFlag only marks
        /// where the eight-byte handle value starts.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Cns.InvSrvCnsDeleteTree GetCnsDeleteTree(ChannelFlag* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Cns.InvSrvCnsDeleteTree)g.Target;
        }
        #endregion
				#region GetCnsDeleteTreeAlt
        /// <summary>
        /// Same steps as GetCnsDeleteTree.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Cns.InvSrvCnsDeleteTree GetCnsDeleteTreeAlt(ChannelFlag* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Cns.InvSrvCnsDeleteTree)g.Target;
        }
        #endregion
				#region SetCnsDeleteTree
        /// <summary>
        /// Replaces the InvSrvCnsDeleteTree held for the ChannelFlag slot.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe ChannelFlag* SetCnsDeleteTree(ChannelFlag* e, Siemens.Pvss.Mgr.Cns.InvSrvCnsDeleteTree t)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Target = t;
            return e;
        }
        #endregion
				#region FreeCnsDeleteTree
        /// <summary>
        /// Frees the delete-tree handle and clears the ChannelFlag slot.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeCnsDeleteTree(ChannelFlag* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Free();
            *(long*)e=0;
        }
        #endregion
				#region AllocCnsDeleteTree
        /// <summary>
        /// Creates a handle for an InvSrvCnsDeleteTree and stores it in the ChannelFlag slot.
        /// </summary>
        internal static unsafe ChannelFlag* AllocCnsDeleteTree(ChannelFlag* e, Siemens.Pvss.Mgr.Cns.InvSrvCnsDeleteTree t)
        {
            var h = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long*)e=(long)h.ToPointer();
            return e;
        }
        #endregion
				#region GetCnsCreateTree
        /// <summary>
        /// Returns the InvSrvCnsCreateTree object behind a ChannelState slot.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Cns.InvSrvCnsCreateTree GetCnsCreateTree(ChannelState* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Cns.InvSrvCnsCreateTree)g.Target;
        }
        #endregion
				#region GetCnsCreateTreeAlt
        /// <summary>
        /// Same steps as GetCnsCreateTree.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Cns.InvSrvCnsCreateTree GetCnsCreateTreeAlt(ChannelState* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Cns.InvSrvCnsCreateTree)g.Target;
        }
        #endregion
				#region SetCnsCreateTree
        /// <summary>
        /// Rebinds the ChannelState slot's handle to t.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe ChannelState* SetCnsCreateTree(ChannelState* e, Siemens.Pvss.Mgr.Cns.InvSrvCnsCreateTree t)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Target = t;
            return e;
        }
        #endregion
				#region FreeCnsCreateTree
        /// <summary>
        /// Frees the create-tree handle and zeroes the ChannelState slot.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeCnsCreateTree(ChannelState* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Free();
            *(long*)e=0;
        }
        #endregion
				#region AllocCnsCreateTree
        /// <summary>
        /// Allocates a handle for an InvSrvCnsCreateTree in the ChannelState slot.
        /// </summary>
        internal static unsafe ChannelState* AllocCnsCreateTree(ChannelState* e, Siemens.Pvss.Mgr.Cns.InvSrvCnsCreateTree t)
        {
            var h = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long*)e=(long)h.ToPointer();
            return e;
        }
        #endregion
				#region GetCnsCreateView
        /// <summary>
        /// Returns the InvSrvCnsCreateView object behind a ChannelOffset slot. As with every kind
        /// here, a zeroed slot throws rather than returning null.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Cns.InvSrvCnsCreateView GetCnsCreateView(ChannelOffset* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Cns.InvSrvCnsCreateView)g.Target;
        }
        #endregion
				#region GetCnsCreateViewAlt
        /// <summary>
        /// Same steps as GetCnsCreateView.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe global::Siemens.Pvss.Mgr.Cns.InvSrvCnsCreateView GetCnsCreateViewAlt(ChannelOffset* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            return (Siemens.Pvss.Mgr.Cns.InvSrvCnsCreateView)g.Target;
        }
        #endregion
				#region SetCnsCreateView
        /// <summary>
        /// Replaces the InvSrvCnsCreateView held for the ChannelOffset slot.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe ChannelOffset* SetCnsCreateView(ChannelOffset* e, Siemens.Pvss.Mgr.Cns.InvSrvCnsCreateView t)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Target = t;
            return e;
        }
        #endregion
				#region FreeCnsCreateView
        /// <summary>
        /// Frees the create-view handle; after this call the ChannelOffset slot holds zero.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void FreeCnsCreateView(ChannelOffset* e)
        {
            var h = new System.IntPtr(*(long*)e);
            var g = (System.Runtime.InteropServices.GCHandle)h;
            g.Free();
            *(long*)e=0;
        }
        #endregion
				#region AllocCnsCreateView
        /// <summary>
        /// Allocates a handle for an InvSrvCnsCreateView and stores it in the ChannelOffset slot,
        /// overwriting whatever value the slot held before.
        /// </summary>
        internal static unsafe ChannelOffset* AllocCnsCreateView(ChannelOffset* e, Siemens.Pvss.Mgr.Cns.InvSrvCnsCreateView t)
        {
            var h = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
            *(long*)e=(long)h.ToPointer();
            return e;
        }
        #endregion
	}
	#endregion
#pragma warning restore CS0108
#pragma warning restore CS1591
#pragma warning restore CS8600
#pragma warning restore CS8601
#pragma warning restore CS8602
#pragma warning restore CS8618
