internal partial class NativeHalf
{
    /// <summary>
    /// Looks up the triplet for dpId through TripletValStaStim.Factory; the self pointer is never
    /// read. On a hit it writes the distrib identifier into dpIdDistrib and returns the triplet
    /// array. On a miss it returns null and leaves dpIdDistrib as the caller passed it, so callers
    /// must test the result before using dpIdDistrib.
    /// </summary>
    internal static unsafe Siemens.Pvss.Types.DpIdentifier[] HlwaDpCov1_GetTriplet(Siemens.Pvss.Mgr.Intern.HlwaDpCov1* self, Siemens.Pvss.Types.DpIdentifier dpId, ref Siemens.Pvss.Types.DpIdentifier dpIdDistrib)
    {
        Siemens.Pvss.Mgr.Intern.TripletValStaStim triplet = Siemens.Pvss.Mgr.Intern.TripletValStaStim.Factory(dpId);
        // Comparing by reference against null avoids any overloaded equality operator that the
        // triplet type might define.
        if (!object.ReferenceEquals((object)null, (object)triplet))
        {
            dpIdDistrib = triplet.m_DpIdDistrib;
            return triplet.m_DpIdTriplet;
        }
        return null;
    }

    /// <summary>
    /// Empties the queue of values held on invSrv, handing each value to HlwaDpCov1_Indicate and
    /// then clearing the list; the self pointer is only passed through. A null list means nothing
    /// is queued, and the call does nothing. Example: with A, B and C queued, Indicate is called
    /// three times, with {A}, then {B}, then {C}, in list order, and the list ends with Count 0.
    /// </summary>
    internal static unsafe void HlwaDpCov1_IndicateAsap(Siemens.Pvss.Mgr.Intern.HlwaDpCov1* self, Siemens.Pvss.Mgr.Dp.InvSrvDpCov invSrv)
    {
        System.Collections.Generic.List<Siemens.Pvss.Types.DpVariant> pending = invSrv.m_ListIndicateAsap;
        if (!object.ReferenceEquals((object)null, (object)pending))
        {
            // This is the List enumerator itself, so if HlwaDpCov1_Indicate adds to or removes
            // from this same list during the loop, the next MoveNext throws
            // InvalidOperationException. Indicate must therefore leave m_ListIndicateAsap alone.
            System.Collections.Generic.List<Siemens.Pvss.Types.DpVariant>.Enumerator enumerator = pending.GetEnumerator();
            // Checking MoveNext before the do-while lets an empty list skip the loop and go
            // straight to Clear.
            if (enumerator.MoveNext())
            {
                do
                {
                    Siemens.Pvss.Types.DpVariant current = enumerator.Current;
                    // Each value gets its own one-element array, so Indicate gets exactly one
                    // value per call, never a batch.
                    Siemens.Pvss.Types.DpVariant[] values = new Siemens.Pvss.Types.DpVariant[1];
                    values[0] = current;
                    HlwaDpCov1_Indicate(self, values, null);
                }
                while (enumerator.MoveNext());
            }
            // Clear runs only after every value has been passed on. If Indicate throws part way
            // through, the exception leaves before this line, and every queued value stays in the
            // list, including the ones already indicated.
            pending.Clear();
        }
    }

    /// <summary>
    /// Reads the GCHandle stored as a 64-bit integer in the first eight bytes of the slot and
    /// returns its target cast to the dictionary type. A slot holding zero, as Free leaves it,
    /// makes the conversion to GCHandle throw InvalidOperationException. A target of another type
    /// throws InvalidCastException, and a null target comes back as null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Collections.Generic.Dictionary<Siemens.Pvss.Types.DpIdentifier, Siemens.Pvss.Mgr.Intern.CacheDpCov> CacheDictHandle_Target(CacheDictHandle* self)
    {
        // Reading through a long pointer sets the layout: the slot must begin with the handle
        // value, and nothing after its first eight bytes is read.
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (System.Collections.Generic.Dictionary<Siemens.Pvss.Types.DpIdentifier, Siemens.Pvss.Mgr.Intern.CacheDpCov>)handle.Target;
    }

    /// <summary>
    /// Performs the same read as CacheDictHandle_Target, so both return the same object for the
    /// same slot and fail the same way on a zeroed slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Collections.Generic.Dictionary<Siemens.Pvss.Types.DpIdentifier, Siemens.Pvss.Mgr.Intern.CacheDpCov> CacheDictHandle_Value(CacheDictHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (System.Collections.Generic.Dictionary<Siemens.Pvss.Types.DpIdentifier, Siemens.Pvss.Mgr.Intern.CacheDpCov>)handle.Target;
    }

    /// <summary>
    /// Points the existing handle at a new object without allocating a new handle. The value stored
    /// in the slot stays the same, so every copy of that value sees the new target. The slot must
    /// hold a live handle from CacheDictHandle_Create. Passing null is allowed and simply drops the
    /// reference to the old dictionary.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe CacheDictHandle* CacheDictHandle_Assign(CacheDictHandle* self, System.Collections.Generic.Dictionary<Siemens.Pvss.Types.DpIdentifier, Siemens.Pvss.Mgr.Intern.CacheDpCov> value)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        // GCHandle is a struct, but setting Target on this local copy changes the shared
        // handle-table entry, so nothing needs to be written back to the slot.
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = (object)value;
        // Returning self lets the caller chain the call the way an assignment expression is used.
        return self;
    }

    /// <summary>
    /// Releases the handle and then zeroes the slot. Afterwards the slot no longer keeps the
    /// dictionary alive. Any later Target, Value, Assign or Free on the slot throws
    /// InvalidOperationException at the zero-to-GCHandle conversion instead of reaching a released
    /// handle. Free is therefore one call per Create.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void CacheDictHandle_Free(CacheDictHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        // Freeing ends the strong reference, so the dictionary becomes collectable once nothing
        // else holds it.
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Unlike the other Create methods here, this one takes no value. It allocates a handle whose
    /// target is null, so the slot is valid but empty: Target and Value return null until
    /// CacheDictHandle_Assign stores a dictionary.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe CacheDictHandle* CacheDictHandle_Create(CacheDictHandle* self)
    {
        // GCHandle.Alloc with one argument makes a Normal handle. It keeps the target reachable
        // for the collector but does not pin it, so the object can still move; the slot stores the
        // handle value, never an object address. Example: if Alloc yields handle value H, the
        // first eight bytes become H as a long, and each later read turns H back into this same
        // handle.
        System.IntPtr pointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(long*)self = pointer.ToInt64();
        // Returns self so the caller can build the slot in place and use it at once.
        return self;
    }

    /// <summary>
    /// Returns the ContextOperation the slot refers to. A null target yields null, and a slot
    /// zeroed by ContextOpHandle_Free throws InvalidOperationException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Mgr.Types.ContextOperation ContextOpHandle_Target(ContextOpHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Mgr.Types.ContextOperation)handle.Target;
    }

    /// <summary>
    /// Retargets the slot's existing handle to value, and null is accepted. The handle value in the
    /// slot does not change, so the slot must already have been set up by ContextOpHandle_Create
    /// and not yet freed.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ContextOpHandle* ContextOpHandle_Assign(ContextOpHandle* self, Siemens.Pvss.Mgr.Types.ContextOperation value)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = (object)value;
        return self;
    }

    /// <summary>
    /// Frees the handle and writes zero into the slot, so a second Free or any later access throws
    /// instead of using a released handle.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ContextOpHandle_Free(ContextOpHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Allocates a Normal handle to value and stores it in the slot's first eight bytes. Passing
    /// null gives a valid slot with an empty target, the same state CacheDictHandle_Create
    /// produces.
    /// </summary>
    internal static unsafe ContextOpHandle* ContextOpHandle_Create(ContextOpHandle* self, Siemens.Pvss.Mgr.Types.ContextOperation value)
    {
        // The slot's previous contents are overwritten without being read. Create must run on a
        // slot that holds no live handle, because only the stored value can later be handed to
        // Free.
        System.IntPtr pointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)value);
        *(long*)self = pointer.ToInt64();
        return self;
    }

    /// <summary>
    /// Returns the InvSrvDpCov held by the slot. This is the object whose m_ListIndicateAsap is
    /// drained by HlwaDpCov1_IndicateAsap when it is passed there.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Mgr.Dp.InvSrvDpCov InvSrvDpCovHandle_Target(InvSrvDpCovHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Mgr.Dp.InvSrvDpCov)handle.Target;
    }

    /// <summary>
    /// Same read as InvSrvDpCovHandle_Target; both names give the same object for the same slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Mgr.Dp.InvSrvDpCov InvSrvDpCovHandle_Value(InvSrvDpCovHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Mgr.Dp.InvSrvDpCov)handle.Target;
    }

    /// <summary>
    /// Changes which InvSrvDpCov the live handle refers to. The old object loses this slot's
    /// reference to it, and the stored handle value stays the same.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe InvSrvDpCovHandle* InvSrvDpCovHandle_Assign(InvSrvDpCovHandle* self, Siemens.Pvss.Mgr.Dp.InvSrvDpCov value)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = (object)value;
        return self;
    }

    /// <summary>
    /// Ends the slot's hold on its InvSrvDpCov and zeroes the slot. From then on, every accessor of
    /// the slot throws InvalidOperationException until InvSrvDpCovHandle_Create fills it again.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void InvSrvDpCovHandle_Free(InvSrvDpCovHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Pairs with InvSrvDpCovHandle_Free: each Create allocates one handle, and that handle stays
    /// allocated until Free releases it, however often Assign retargets it in between.
    /// </summary>
    internal static unsafe InvSrvDpCovHandle* InvSrvDpCovHandle_Create(InvSrvDpCovHandle* self, Siemens.Pvss.Mgr.Dp.InvSrvDpCov value)
    {
        // The Normal handle keeps value alive for as long as the slot holds it, even if no managed
        // field refers to the object.
        System.IntPtr pointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)value);
        *(long*)self = pointer.ToInt64();
        return self;
    }

    /// <summary>
    /// Returns the InvSrvDpCovQuery the slot refers to. The cast throws InvalidCastException if
    /// Assign or Create stored another kind of object; null passes through.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Mgr.Dp.InvSrvDpCovQuery InvSrvDpCovQueryHandle_Target(InvSrvDpCovQueryHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Mgr.Dp.InvSrvDpCovQuery)handle.Target;
    }

    /// <summary>
    /// Same read as InvSrvDpCovQueryHandle_Target.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Mgr.Dp.InvSrvDpCovQuery InvSrvDpCovQueryHandle_Value(InvSrvDpCovQueryHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Mgr.Dp.InvSrvDpCovQuery)handle.Target;
    }

    /// <summary>
    /// Retargets the query slot in place and returns it. It needs a slot that is live, not one
    /// zeroed by Free.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe InvSrvDpCovQueryHandle* InvSrvDpCovQueryHandle_Assign(InvSrvDpCovQueryHandle* self, Siemens.Pvss.Mgr.Dp.InvSrvDpCovQuery value)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = (object)value;
        return self;
    }

    /// <summary>
    /// Releases the query handle and clears the slot to zero, so a repeated Free fails at the
    /// conversion instead of releasing twice.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void InvSrvDpCovQueryHandle_Free(InvSrvDpCovQueryHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Stores a new Normal handle to the query object in the slot, which must not already hold a
    /// live handle.
    /// </summary>
    internal static unsafe InvSrvDpCovQueryHandle* InvSrvDpCovQueryHandle_Create(InvSrvDpCovQueryHandle* self, Siemens.Pvss.Mgr.Dp.InvSrvDpCovQuery value)
    {
        System.IntPtr pointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)value);
        *(long*)self = pointer.ToInt64();
        return self;
    }

    /// <summary>
    /// Returns the InvSrvDpWriteTag the slot refers to, or null if the handle's target was set to
    /// null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Mgr.Dp.InvSrvDpWriteTag InvSrvDpWriteTagHandle_Target(InvSrvDpWriteTagHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Mgr.Dp.InvSrvDpWriteTag)handle.Target;
    }

    /// <summary>
    /// Same read as InvSrvDpWriteTagHandle_Target.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Mgr.Dp.InvSrvDpWriteTag InvSrvDpWriteTagHandle_Value(InvSrvDpWriteTagHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Mgr.Dp.InvSrvDpWriteTag)handle.Target;
    }

    /// <summary>
    /// Retargets the write-tag slot without reallocating, and null is accepted. Because only the
    /// table entry changes, any other code that kept the same handle value also sees the new
    /// object.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe InvSrvDpWriteTagHandle* InvSrvDpWriteTagHandle_Assign(InvSrvDpWriteTagHandle* self, Siemens.Pvss.Mgr.Dp.InvSrvDpWriteTag value)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = (object)value;
        return self;
    }

    /// <summary>
    /// Frees the write-tag handle, then zeroes the slot; the order matters, because the handle
    /// value is needed for the Free call.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void InvSrvDpWriteTagHandle_Free(InvSrvDpWriteTagHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Allocates the handle for a write-tag object and records it in the slot as a 64-bit value,
    /// which Target, Assign and Free later convert back.
    /// </summary>
    internal static unsafe InvSrvDpWriteTagHandle* InvSrvDpWriteTagHandle_Create(InvSrvDpWriteTagHandle* self, Siemens.Pvss.Mgr.Dp.InvSrvDpWriteTag value)
    {
        System.IntPtr pointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)value);
        *(long*)self = pointer.ToInt64();
        return self;
    }

    /// <summary>
    /// Returns the object stored in the slot as IInvCascadeServerContinue. The cast succeeds for
    /// any object that implements that interface, whatever its concrete class.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Mgr.Intern.IInvCascadeServerContinue CascadeContinueHandle_Target(CascadeContinueHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Mgr.Intern.IInvCascadeServerContinue)handle.Target;
    }

    /// <summary>
    /// Same read as CascadeContinueHandle_Target.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Mgr.Intern.IInvCascadeServerContinue CascadeContinueHandle_Value(CascadeContinueHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Mgr.Intern.IInvCascadeServerContinue)handle.Target;
    }

    /// <summary>
    /// Swaps the continuation object held by the slot. Any IInvCascadeServerContinue
    /// implementation, or null, may be stored.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe CascadeContinueHandle* CascadeContinueHandle_Assign(CascadeContinueHandle* self, Siemens.Pvss.Mgr.Intern.IInvCascadeServerContinue value)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = (object)value;
        return self;
    }

    /// <summary>
    /// Releases the continuation handle and zeroes the slot, so the continuation object is no
    /// longer kept alive by it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void CascadeContinueHandle_Free(CascadeContinueHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Keeps value reachable through a new Normal handle stored in the slot, until
    /// CascadeContinueHandle_Free runs.
    /// </summary>
    internal static unsafe CascadeContinueHandle* CascadeContinueHandle_Create(CascadeContinueHandle* self, Siemens.Pvss.Mgr.Intern.IInvCascadeServerContinue value)
    {
        System.IntPtr pointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)value);
        *(long*)self = pointer.ToInt64();
        return self;
    }

    /// <summary>
    /// Returns the ImportDp the slot refers to. A zeroed slot throws InvalidOperationException, and
    /// a null target returns null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Types.ImportDp ImportDpHandle_Target(ImportDpHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Types.ImportDp)handle.Target;
    }

    /// <summary>
    /// Retargets the ImportDp slot in place; the handle value stored in the slot is unchanged.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe ImportDpHandle* ImportDpHandle_Assign(ImportDpHandle* self, Siemens.Pvss.Types.ImportDp value)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = (object)value;
        return self;
    }

    /// <summary>
    /// Releases the ImportDp handle and zeroes the slot. Every accessor needs a new
    /// ImportDpHandle_Create before the slot can be used again.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void ImportDpHandle_Free(ImportDpHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Wraps value in a Normal handle and stores it in the slot. Nothing is copied: later changes
    /// to the ImportDp are seen through the slot.
    /// </summary>
    internal static unsafe ImportDpHandle* ImportDpHandle_Create(ImportDpHandle* self, Siemens.Pvss.Types.ImportDp value)
    {
        System.IntPtr pointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)value);
        *(long*)self = pointer.ToInt64();
        return self;
    }

    /// <summary>
    /// Returns the UpdateProperty list itself, not a copy, so changes the caller makes to it are
    /// seen by every other reader of the slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Collections.Generic.List<Siemens.Pvss.Mgr.Intern.UpdateProperty> UpdatePropertyListHandle_Target(UpdatePropertyListHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (System.Collections.Generic.List<Siemens.Pvss.Mgr.Intern.UpdateProperty>)handle.Target;
    }

    /// <summary>
    /// Same read as UpdatePropertyListHandle_Target.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Collections.Generic.List<Siemens.Pvss.Mgr.Intern.UpdateProperty> UpdatePropertyListHandle_Value(UpdatePropertyListHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (System.Collections.Generic.List<Siemens.Pvss.Mgr.Intern.UpdateProperty>)handle.Target;
    }

    /// <summary>
    /// Makes the slot refer to another list, or to null. The old list stays intact and is simply no
    /// longer reachable through this slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe UpdatePropertyListHandle* UpdatePropertyListHandle_Assign(UpdatePropertyListHandle* self, System.Collections.Generic.List<Siemens.Pvss.Mgr.Intern.UpdateProperty> value)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = (object)value;
        return self;
    }

    /// <summary>
    /// Releases the list handle and zeroes the slot; the list itself is left as it was, and it is
    /// not cleared.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void UpdatePropertyListHandle_Free(UpdatePropertyListHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Stores a handle to the given list, so the slot shares that list with the caller rather than
    /// taking a snapshot of it.
    /// </summary>
    internal static unsafe UpdatePropertyListHandle* UpdatePropertyListHandle_Create(UpdatePropertyListHandle* self, System.Collections.Generic.List<Siemens.Pvss.Mgr.Intern.UpdateProperty> value)
    {
        System.IntPtr pointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)value);
        *(long*)self = pointer.ToInt64();
        return self;
    }

    /// <summary>
    /// Returns the array of DpVariant lists the slot refers to. The cast requires the stored object
    /// to be exactly a List&lt;DpVariant&gt; array, or null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Collections.Generic.List<Siemens.Pvss.Types.DpVariant>[] PaddedBlock8_Target(PaddedBlock8* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (System.Collections.Generic.List<Siemens.Pvss.Types.DpVariant>[])handle.Target;
    }

    /// <summary>
    /// Same read as PaddedBlock8_Target.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Collections.Generic.List<Siemens.Pvss.Types.DpVariant>[] PaddedBlock8_Value(PaddedBlock8* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (System.Collections.Generic.List<Siemens.Pvss.Types.DpVariant>[])handle.Target;
    }

    /// <summary>
    /// Retargets the handle to another array of lists. The slot's first eight bytes, where the
    /// handle value sits, are not rewritten.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe PaddedBlock8* PaddedBlock8_Assign(PaddedBlock8* self, System.Collections.Generic.List<Siemens.Pvss.Types.DpVariant>[] value)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = (object)value;
        return self;
    }

    /// <summary>
    /// Frees the handle and zeroes the first eight bytes of the slot; the rest of the block is not
    /// touched.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void PaddedBlock8_Free(PaddedBlock8* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Stores a handle to the array in the first eight bytes of the block. Elements or lists
    /// changed later through the array are seen by readers of the slot.
    /// </summary>
    internal static unsafe PaddedBlock8* PaddedBlock8_Create(PaddedBlock8* self, System.Collections.Generic.List<Siemens.Pvss.Types.DpVariant>[] value)
    {
        System.IntPtr pointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)value);
        *(long*)self = pointer.ToInt64();
        return self;
    }

    /// <summary>
    /// Returns the IDropper the slot refers to; any object that implements the interface passes the
    /// cast.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Mgr.Intern.IDropper DropperHandle_Target(DropperHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Mgr.Intern.IDropper)handle.Target;
    }

    /// <summary>
    /// Same read as DropperHandle_Target.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Mgr.Intern.IDropper DropperHandle_Value(DropperHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Mgr.Intern.IDropper)handle.Target;
    }

    /// <summary>
    /// Swaps the IDropper the slot refers to and keeps the same handle value.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe DropperHandle* DropperHandle_Assign(DropperHandle* self, Siemens.Pvss.Mgr.Intern.IDropper value)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = (object)value;
        return self;
    }

    /// <summary>
    /// Releases the dropper handle and zeroes the slot, so reuse without a new DropperHandle_Create
    /// throws.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void DropperHandle_Free(DropperHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Allocates a Normal handle so that the dropper stays alive while the slot holds it.
    /// </summary>
    internal static unsafe DropperHandle* DropperHandle_Create(DropperHandle* self, Siemens.Pvss.Mgr.Intern.IDropper value)
    {
        System.IntPtr pointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)value);
        *(long*)self = pointer.ToInt64();
        return self;
    }

    /// <summary>
    /// Returns the InvSrvDpWriteServiceTexts the slot refers to, or null for an empty handle.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Mgr.Dp.InvSrvDpWriteServiceTexts WriteServiceTextsHandle_Target(WriteServiceTextsHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Mgr.Dp.InvSrvDpWriteServiceTexts)handle.Target;
    }

    /// <summary>
    /// Same read as WriteServiceTextsHandle_Target.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Mgr.Dp.InvSrvDpWriteServiceTexts WriteServiceTextsHandle_Value(WriteServiceTextsHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Mgr.Dp.InvSrvDpWriteServiceTexts)handle.Target;
    }

    /// <summary>
    /// Retargets the write-service-texts slot in place; it must be live, not zeroed by Free.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe WriteServiceTextsHandle* WriteServiceTextsHandle_Assign(WriteServiceTextsHandle* self, Siemens.Pvss.Mgr.Dp.InvSrvDpWriteServiceTexts value)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = (object)value;
        return self;
    }

    /// <summary>
    /// Releases the handle and clears the slot, one Free per Create.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void WriteServiceTextsHandle_Free(WriteServiceTextsHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Records a new handle to the write-service-texts object in a slot that must not already hold
    /// a live one.
    /// </summary>
    internal static unsafe WriteServiceTextsHandle* WriteServiceTextsHandle_Create(WriteServiceTextsHandle* self, Siemens.Pvss.Mgr.Dp.InvSrvDpWriteServiceTexts value)
    {
        System.IntPtr pointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)value);
        *(long*)self = pointer.ToInt64();
        return self;
    }

    /// <summary>
    /// Returns the InvSrvDpReadServiceTexts the slot refers to. A zeroed slot throws
    /// InvalidOperationException before the cast is reached.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Mgr.Dp.InvSrvDpReadServiceTexts ReadServiceTextsHandle_Target(ReadServiceTextsHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Mgr.Dp.InvSrvDpReadServiceTexts)handle.Target;
    }

    /// <summary>
    /// Same read as ReadServiceTextsHandle_Target.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Mgr.Dp.InvSrvDpReadServiceTexts ReadServiceTextsHandle_Value(ReadServiceTextsHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Mgr.Dp.InvSrvDpReadServiceTexts)handle.Target;
    }

    /// <summary>
    /// Points the slot's handle at another read-service-texts object, or at null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe ReadServiceTextsHandle* ReadServiceTextsHandle_Assign(ReadServiceTextsHandle* self, Siemens.Pvss.Mgr.Dp.InvSrvDpReadServiceTexts value)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = (object)value;
        return self;
    }

    /// <summary>
    /// Releases the read-service-texts handle and zeroes the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void ReadServiceTextsHandle_Free(ReadServiceTextsHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Allocates the handle for the read-service-texts object and stores its value in the slot.
    /// </summary>
    internal static unsafe ReadServiceTextsHandle* ReadServiceTextsHandle_Create(ReadServiceTextsHandle* self, Siemens.Pvss.Mgr.Dp.InvSrvDpReadServiceTexts value)
    {
        System.IntPtr pointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)value);
        *(long*)self = pointer.ToInt64();
        return self;
    }

    /// <summary>
    /// Returns the sequence object the slot holds. Nothing is enumerated or copied here, so a
    /// caller that enumerates it sees whatever the sequence produces at that time.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Collections.Generic.IEnumerable<Siemens.Pvss.Types.DpeSmoothing> SmoothingEnumerableHandle_Target(SmoothingEnumerableHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (System.Collections.Generic.IEnumerable<Siemens.Pvss.Types.DpeSmoothing>)handle.Target;
    }

    /// <summary>
    /// Makes the slot refer to another smoothing sequence, or to null. Any object implementing
    /// IEnumerable&lt;DpeSmoothing&gt; is accepted.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe SmoothingEnumerableHandle* SmoothingEnumerableHandle_Assign(SmoothingEnumerableHandle* self, System.Collections.Generic.IEnumerable<Siemens.Pvss.Types.DpeSmoothing> value)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = (object)value;
        return self;
    }

    /// <summary>
    /// Releases the handle to the smoothing sequence and zeroes the slot; the sequence is not
    /// enumerated or disposed.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void SmoothingEnumerableHandle_Free(SmoothingEnumerableHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Holds the given sequence by reference in a new Normal handle; it is not materialized into a
    /// list.
    /// </summary>
    internal static unsafe SmoothingEnumerableHandle* SmoothingEnumerableHandle_Create(SmoothingEnumerableHandle* self, System.Collections.Generic.IEnumerable<Siemens.Pvss.Types.DpeSmoothing> value)
    {
        System.IntPtr pointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)value);
        *(long*)self = pointer.ToInt64();
        return self;
    }

    /// <summary>
    /// Returns the InvSrvDpReadSmoothing the slot refers to, or null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Mgr.Dp.InvSrvDpReadSmoothing ReadSmoothingHandle_Target(ReadSmoothingHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Mgr.Dp.InvSrvDpReadSmoothing)handle.Target;
    }

    /// <summary>
    /// Same read as ReadSmoothingHandle_Target.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Mgr.Dp.InvSrvDpReadSmoothing ReadSmoothingHandle_Value(ReadSmoothingHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Mgr.Dp.InvSrvDpReadSmoothing)handle.Target;
    }

    /// <summary>
    /// Retargets the read-smoothing slot in place and returns it for chaining.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe ReadSmoothingHandle* ReadSmoothingHandle_Assign(ReadSmoothingHandle* self, Siemens.Pvss.Mgr.Dp.InvSrvDpReadSmoothing value)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = (object)value;
        return self;
    }

    /// <summary>
    /// Frees the read-smoothing handle and zeroes the slot, so repeated frees throw instead of
    /// releasing twice.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void ReadSmoothingHandle_Free(ReadSmoothingHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Stores a new handle to the read-smoothing object in the slot's first eight bytes.
    /// </summary>
    internal static unsafe ReadSmoothingHandle* ReadSmoothingHandle_Create(ReadSmoothingHandle* self, Siemens.Pvss.Mgr.Dp.InvSrvDpReadSmoothing value)
    {
        System.IntPtr pointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)value);
        *(long*)self = pointer.ToInt64();
        return self;
    }

    /// <summary>
    /// Returns the value-conversion sequence the slot holds, uncopied and unenumerated.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Collections.Generic.IEnumerable<Siemens.Pvss.Types.DpeValueConversion> ValueConversionEnumerableHandle_Target(ValueConversionEnumerableHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (System.Collections.Generic.IEnumerable<Siemens.Pvss.Types.DpeValueConversion>)handle.Target;
    }

    /// <summary>
    /// Swaps the sequence the slot refers to. Enumerations already in progress over the old
    /// sequence are not affected.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe ValueConversionEnumerableHandle* ValueConversionEnumerableHandle_Assign(ValueConversionEnumerableHandle* self, System.Collections.Generic.IEnumerable<Siemens.Pvss.Types.DpeValueConversion> value)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = (object)value;
        return self;
    }

    /// <summary>
    /// Releases the handle to the conversion sequence and zeroes the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void ValueConversionEnumerableHandle_Free(ValueConversionEnumerableHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Keeps the given conversion sequence reachable through a new Normal handle stored in the
    /// slot.
    /// </summary>
    internal static unsafe ValueConversionEnumerableHandle* ValueConversionEnumerableHandle_Create(ValueConversionEnumerableHandle* self, System.Collections.Generic.IEnumerable<Siemens.Pvss.Types.DpeValueConversion> value)
    {
        System.IntPtr pointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)value);
        *(long*)self = pointer.ToInt64();
        return self;
    }

    /// <summary>
    /// Returns the ImportDpRpl array by reference, so element writes made through it are seen by
    /// every holder of the array.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Types.ImportDpRpl[] ImportDpRplArrayHandle_Target(ImportDpRplArrayHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Types.ImportDpRpl[])handle.Target;
    }

    /// <summary>
    /// Retargets the slot to another array, or to null; the handle value in the slot does not
    /// change.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe ImportDpRplArrayHandle* ImportDpRplArrayHandle_Assign(ImportDpRplArrayHandle* self, Siemens.Pvss.Types.ImportDpRpl[] value)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = (object)value;
        return self;
    }

    /// <summary>
    /// Releases the array handle and zeroes the slot; the array's elements are not touched.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void ImportDpRplArrayHandle_Free(ImportDpRplArrayHandle* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Stores a handle to the given array, which is shared with the caller rather than copied.
    /// </summary>
    internal static unsafe ImportDpRplArrayHandle* ImportDpRplArrayHandle_Create(ImportDpRplArrayHandle* self, Siemens.Pvss.Types.ImportDpRpl[] value)
    {
        System.IntPtr pointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)value);
        *(long*)self = pointer.ToInt64();
        return self;
    }

    /// <summary>
    /// Returns the object held in the slot as IInvCascadeServerRuntimeError. A zeroed slot throws
    /// InvalidOperationException, and an object that does not implement the interface throws
    /// InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Mgr.Intern.IInvCascadeServerRuntimeError CascadeErrorSlot_Target(CascadeErrorSlot* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Mgr.Intern.IInvCascadeServerRuntimeError)handle.Target;
    }

    /// <summary>
    /// Same read as CascadeErrorSlot_Target, so both return the same object for the same slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Siemens.Pvss.Mgr.Intern.IInvCascadeServerRuntimeError CascadeErrorSlot_Value(CascadeErrorSlot* self)
    {
        System.IntPtr pointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Siemens.Pvss.Mgr.Intern.IInvCascadeServerRuntimeError)handle.Target;
    }
}
