/*
 * Low-level pointer helpers that keep managed callback delegates reachable from native objects and
 * reproduce the construct, destroy, iterate and free routines of reference-counted lists, vectors
 * and maps at fixed byte offsets. Each delegate root goes through a Construct call that allocates
 * an empty GCHandle and writes its IntPtr into the root's first slot, then any number of Assign
 * calls that retarget that handle, then one Destroy call that frees it and zeroes the slot. The
 * container helpers reach a shared data block through the container's first pointer and call
 * DerefAtomic on its counter. They destroy elements and release memory only when that call returns
 * false. Delete* methods run the matching destructor and release the object itself only when bit 0
 * of flags is set. Every offset, stride, size and alignment is hard-coded, so each must agree with
 * the native layout it reads.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Siemens.Elsavel.Operate.Services;
using Siemens.Elsavel.Operate.Services.Wrapper;

namespace Siemens.Elsavel.Operate.Services.Wrapper
{
    internal partial class NativeHalf
    {
        /// <summary>
        /// Retargets the GCHandle whose IntPtr sits in the first pointer-sized slot of root. The
        /// slot must already hold a live handle, or GCHandle.FromIntPtr throws. GCHandle is a
        /// struct wrapping a runtime table entry, so setting Target on the local copy changes the
        /// handle the slot refers to. No new handle is allocated, so repeated Assign calls do not
        /// leak. Returns root unchanged.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe AskReadArchiveDelegateRoot* AssignAskReadArchiveRoot(
            AskReadArchiveDelegateRoot* root,
            TelriVio.OnAskReadArchiveArchiveSvcDelegate callback)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Target = callback;
            return root;
        }

        /// <summary>
        /// Allocates a normal, strong GCHandle with no target and stores its IntPtr in the root
        /// slot, so a delegate assigned later cannot be collected while native code may still call
        /// it. An older value in the slot is overwritten without being freed, so call this once per
        /// root before Assign or Destroy.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe AskEventDelegateRoot* ConstructAskEventRoot(
            AskEventDelegateRoot* root)
        {
            *(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
            return root;
        }

        /// <summary>
        /// Frees the handle, after which its delegate becomes collectable, and zeroes the slot.
        /// Call it once per Construct. A repeated call reads IntPtr.Zero, and GCHandle.FromIntPtr
        /// throws InvalidOperationException rather than freeing a handle value that may have been
        /// reused.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe void DestroyAskEventRoot(
            AskEventDelegateRoot* root)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Free();
            *(IntPtr*)root = IntPtr.Zero;
        }

        /// <summary>
        /// Same retargeting as the read-archive root, here for the event callback. Passing null
        /// drops the delegate but leaves the handle allocated until Destroy.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe AskEventDelegateRoot* AssignAskEventRoot(
            AskEventDelegateRoot* root,
            TelriVio.OnAskEventArchiveSvcDelegate callback)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Target = callback;
            return root;
        }

        /// <summary>
        /// Version-type root: same Construct, Assign, Destroy lifecycle with one handle per root
        /// slot.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe AskNckVersionTypeDelegateRoot* ConstructAskNckVersionTypeRoot(
            AskNckVersionTypeDelegateRoot* root)
        {
            *(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
            return root;
        }

        /// <summary>
        /// Releases the version-type handle. The zeroed slot marks the root as no longer usable by
        /// Assign.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe void DestroyAskNckVersionTypeRoot(
            AskNckVersionTypeDelegateRoot* root)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Free();
            *(IntPtr*)root = IntPtr.Zero;
        }

        /// <summary>
        /// Swaps in a new version-type delegate without reallocating the handle, so earlier holders
        /// of the slot's IntPtr see the new target.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe AskNckVersionTypeDelegateRoot* AssignAskNckVersionTypeRoot(
            AskNckVersionTypeDelegateRoot* root,
            TelriVio.OnAskNckVersionTypeArchiveSvcDelegate callback)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Target = callback;
            return root;
        }

        /// <summary>
        /// Empty handle for the new-file callback root. It stays empty until
        /// AssignAskNewAbsFileRoot runs.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe AskNewAbsFileDelegateRoot* ConstructAskNewAbsFileRoot(
            AskNewAbsFileDelegateRoot* root)
        {
            *(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
            return root;
        }

        /// <summary>
        /// Ends the new-file root's lifetime. Call it only after ConstructAskNewAbsFileRoot.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe void DestroyAskNewAbsFileRoot(
            AskNewAbsFileDelegateRoot* root)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Free();
            *(IntPtr*)root = IntPtr.Zero;
        }

        /// <summary>
        /// Replaces the new-file delegate held by the existing handle.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe AskNewAbsFileDelegateRoot* AssignAskNewAbsFileRoot(
            AskNewAbsFileDelegateRoot* root,
            TelriVio.OnAskNewAbsFileArchiveSvcDelegate callback)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Target = callback;
            return root;
        }

        /// <summary>
        /// Creates the handle slot that will keep the modified-GUD callback alive.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe ModifiedGudsDelegateRoot* ConstructModifiedGudsRoot(
            ModifiedGudsDelegateRoot* root)
        {
            *(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
            return root;
        }

        /// <summary>
        /// Frees the modified-GUD handle and clears the slot.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe void DestroyModifiedGudsRoot(
            ModifiedGudsDelegateRoot* root)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Free();
            *(IntPtr*)root = IntPtr.Zero;
        }

        /// <summary>
        /// Points the modified-GUD handle at the given delegate.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe ModifiedGudsDelegateRoot* AssignModifiedGudsRoot(
            ModifiedGudsDelegateRoot* root,
            TelriVio.OnModifiedGUDsArchiveSvcDelegate callback)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Target = callback;
            return root;
        }

        /// <summary>
        /// Creates the empty handle for the entry-list-completed root.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe EntryListCompletedDelegateRoot* ConstructEntryListCompletedRoot(
            EntryListCompletedDelegateRoot* root)
        {
            *(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
            return root;
        }

        /// <summary>
        /// Frees the entry-list-completed handle. The slot is left at zero.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe void DestroyEntryListCompletedRoot(
            EntryListCompletedDelegateRoot* root)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Free();
            *(IntPtr*)root = IntPtr.Zero;
        }

        /// <summary>
        /// Sets the entry-list-completed delegate on the existing handle.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe EntryListCompletedDelegateRoot* AssignEntryListCompletedRoot(
            EntryListCompletedDelegateRoot* root,
            TelriVio.OnEntryListCompletedArchiveSvcDelegate callback)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Target = callback;
            return root;
        }

        /// <summary>
        /// Has no body. Calling it does nothing.
        /// </summary>
        internal static void qt_noop()
        {
        }

        /// <summary>
        /// Writes the single signed byte c as the whole content and returns the same pointer. For
        /// example, c = 65 leaves that byte equal to 65.
        /// </summary>
        internal static unsafe QLatin1Char* ConstructLatin1Char(
            QLatin1Char* @this,
            sbyte c)
        {
            *(sbyte*)@this = c;
            return @this;
        }

        /// <summary>
        /// Treats the QStringList pointer as its QListOfString part, which relies on that part
        /// starting at offset 0.
        /// </summary>
        internal static unsafe void DestroyStringList(
            QStringList* @this)
        {
            DestroyQListOfString((QListOfString*)@this);
        }

        /// <summary>
        /// Runs the destructor, then frees the memory only if bit 0 of flags is set. With flags = 0
        /// the object is destroyed in place and the caller keeps the storage. With flags = 1 it is
        /// destroyed and deleted. The pointer is returned in both cases and must not be
        /// dereferenced after a delete.
        /// </summary>
        internal static unsafe void* DeleteArchiveSvcCb(
            TelriVio.SlArchiveSvcCb* @this,
            uint flags)
        {
            DestroyArchiveSvcCb(@this);
            if ((flags & 1u) != 0u)
            {
                delete((void*)@this);
            }
            return (void*)@this;
        }

        /// <summary>
        /// The count comes straight from the shared list data through ListDataSize.
        /// </summary>
        internal static unsafe int StringListCount(
            QListOfString* @this)
        {
            return ListDataSize((QListData*)@this);
        }

        /// <summary>
        /// The string is stored directly in slot i, so the slot address from ListDataAt is the
        /// QString itself. The index is not range-checked here.
        /// </summary>
        internal static unsafe QString* StringListAt(
            QListOfString* @this,
            int i)
        {
            return (QString*)ListDataAt((QListData*)@this, i);
        }

        /// <summary>
        /// A node is the QString storage itself, so the cast is the whole lookup.
        /// </summary>
        internal static unsafe QString* StringListNodeValue(
            QListOfString.Node* @this)
        {
            return (QString*)@this;
        }

        /// <summary>
        /// Copy-constructs t into the node's own memory, with no separate allocation, unlike the
        /// variant list. A null n skips the copy but still counts as success. If
        /// CopyConstructString throws, constructed stays false and the finally block calls the
        /// two-argument delete on the node before the exception propagates.
        /// </summary>
        internal static unsafe void StringListNodeConstruct(
            QListOfString* @this,
            QListOfString.Node* n,
            QString* t)
        {
            QString* value = (QString*)n;
            bool constructed = false;
            try
            {
                if (n != null)
                {
                    CopyConstructString((QString*)n, t);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)value, (void*)n);
                }
            }
        }

        /// <summary>
        /// Destroys the string in place. The node memory belongs to the list block and is not freed
        /// here.
        /// </summary>
        internal static unsafe void StringListNodeDestruct(
            QListOfString* @this,
            QListOfString.Node* n)
        {
            DestroyString((QString*)n);
        }

        [SpecialName]
        internal static unsafe ArchiveCallbackHandle* AssignArchiveCallbackHandle(
            ArchiveCallbackHandle* @this,
            ArchiveCallbackHandle* other)
        {
            *(IntPtr*)@this = *(IntPtr*)other;
            return @this;
        }

        /// <summary>
        /// Same single-pointer copy as AssignArchiveCallbackHandle, for the marshal handle.
        /// </summary>
        [SpecialName]
        internal static unsafe ArchiveMarshalHandle* AssignArchiveMarshalHandle(
            ArchiveMarshalHandle* @this,
            ArchiveMarshalHandle* other)
        {
            *(IntPtr*)@this = *(IntPtr*)other;
            return @this;
        }

        /// <summary>
        /// Same single-pointer copy for the file callback handle.
        /// </summary>
        [SpecialName]
        internal static unsafe FileCallbackHandle* AssignFileCallbackHandle(
            FileCallbackHandle* @this,
            FileCallbackHandle* other)
        {
            *(IntPtr*)@this = *(IntPtr*)other;
            return @this;
        }

        /// <summary>
        /// Creates the data-changed root's empty handle.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe DataChangedDelegateRoot* ConstructDataChangedRoot(
            DataChangedDelegateRoot* root)
        {
            *(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
            return root;
        }

        /// <summary>
        /// Releases the data-changed handle. Call it once per construction.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe void DestroyDataChangedRoot(
            DataChangedDelegateRoot* root)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Free();
            *(IntPtr*)root = IntPtr.Zero;
        }

        /// <summary>
        /// Retargets the data-changed handle to pDataChanged.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe DataChangedDelegateRoot* AssignDataChangedRoot(
            DataChangedDelegateRoot* root,
            TelriVio.OnDataChangedDelegate pDataChanged)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Target = pDataChanged;
            return root;
        }

        /// <summary>
        /// Multi-data-changed root: same handle lifecycle as the data-changed root.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe MultiDataChangedDelegateRoot* ConstructMultiDataChangedRoot(
            MultiDataChangedDelegateRoot* root)
        {
            *(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
            return root;
        }

        /// <summary>
        /// Frees the multi-data-changed handle and zeroes the slot.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe void DestroyMultiDataChangedRoot(
            MultiDataChangedDelegateRoot* root)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Free();
            *(IntPtr*)root = IntPtr.Zero;
        }

        /// <summary>
        /// Installs pMultiDataChanged as the target of the existing handle.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe MultiDataChangedDelegateRoot* AssignMultiDataChangedRoot(
            MultiDataChangedDelegateRoot* root,
            TelriVio.OnMultiDataChangedDelegate pMultiDataChanged)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Target = pMultiDataChanged;
            return root;
        }

        /// <summary>
        /// Allocates the capture-progress root handle.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe CapProgressDelegateRoot* ConstructCapProgressRoot(
            CapProgressDelegateRoot* root)
        {
            *(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
            return root;
        }

        /// <summary>
        /// Frees the capture-progress handle.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe void DestroyCapProgressRoot(
            CapProgressDelegateRoot* root)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Free();
            *(IntPtr*)root = IntPtr.Zero;
        }

        /// <summary>
        /// Retargets the capture-progress handle. Only the handle is updated; no native function
        /// pointer is produced here.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe CapProgressDelegateRoot* AssignCapProgressRoot(
            CapProgressDelegateRoot* root,
            TelriVio.OnCapProgressDelegate pOnCapProgress)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Target = pOnCapProgress;
            return root;
        }

        /// <summary>
        /// Allocates the new-pipe-data root handle.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe NewPipeDataDelegateRoot* ConstructNewPipeDataRoot(
            NewPipeDataDelegateRoot* root)
        {
            *(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
            return root;
        }

        /// <summary>
        /// Frees the new-pipe-data handle.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe void DestroyNewPipeDataRoot(
            NewPipeDataDelegateRoot* root)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Free();
            *(IntPtr*)root = IntPtr.Zero;
        }

        /// <summary>
        /// Sets the new-pipe-data delegate on the existing handle.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe NewPipeDataDelegateRoot* AssignNewPipeDataRoot(
            NewPipeDataDelegateRoot* root,
            TelriVio.OnNewPipeDataDelegate pOnNewPipeData)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Target = pOnNewPipeData;
            return root;
        }

        /// <summary>
        /// Allocates the send-pipe-data root handle.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe SendPipeDataDelegateRoot* ConstructSendPipeDataRoot(
            SendPipeDataDelegateRoot* root)
        {
            *(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
            return root;
        }

        /// <summary>
        /// Frees the send-pipe-data handle.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe void DestroySendPipeDataRoot(
            SendPipeDataDelegateRoot* root)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Free();
            *(IntPtr*)root = IntPtr.Zero;
        }

        /// <summary>
        /// Sets the send-pipe-data delegate on the existing handle.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe SendPipeDataDelegateRoot* AssignSendPipeDataRoot(
            SendPipeDataDelegateRoot* root,
            TelriVio.OnSendPipeDataDelegate pOnSendPipeData)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Target = pOnSendPipeData;
            return root;
        }

        /// <summary>
        /// Allocates the pipe-write-return root handle.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe PipeWriteReturnDelegateRoot* ConstructPipeWriteReturnRoot(
            PipeWriteReturnDelegateRoot* root)
        {
            *(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
            return root;
        }

        /// <summary>
        /// Frees the pipe-write-return handle.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe void DestroyPipeWriteReturnRoot(
            PipeWriteReturnDelegateRoot* root)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Free();
            *(IntPtr*)root = IntPtr.Zero;
        }

        /// <summary>
        /// Sets the pipe-write-return delegate on the existing handle.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe PipeWriteReturnDelegateRoot* AssignPipeWriteReturnRoot(
            PipeWriteReturnDelegateRoot* root,
            TelriVio.OnPipeWriteReturnDelegate pOnPipeWriteReturn)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Target = pOnPipeWriteReturn;
            return root;
        }

        /// <summary>
        /// Destroys only the QString at the start of the spec. Nothing else in it is released.
        /// </summary>
        internal static unsafe void DestroyCapAdviseSpec(
            SlCapAdviseSpec* @this)
        {
            DestroyString((QString*)@this);
        }

        /// <summary>
        /// Skips everything when the data pointer is null. Otherwise it drops one reference and,
        /// only when DerefAtomic returns false, hands the block to FreeMdIntIntVector to destroy
        /// the elements and release the memory.
        /// </summary>
        internal static unsafe void DestroyMdIntIntVector(
            MdIntIntVector* @this)
        {
            QBasicAtomicInt* data = *(QBasicAtomicInt**)@this;
            if (data != null && !DerefAtomic(data))
            {
                FreeMdIntIntVector(@this, *(MdIntIntVectorData**)@this);
            }
        }

        /// <summary>
        /// Same release rule as the int-int vector. The text elements are destroyed inside
        /// FreeMdTextVector.
        /// </summary>
        internal static unsafe void DestroyMdTextVector(
            MdTextVector* @this)
        {
            QBasicAtomicInt* data = *(QBasicAtomicInt**)@this;
            if (data != null && !DerefAtomic(data))
            {
                FreeMdTextVector(@this, *(MdTextVectorData**)@this);
            }
        }

        /// <summary>
        /// Returns a pointer to the larger int, not a copy. On a tie the first argument wins: *a =
        /// 5, *b = 5 returns a, while *a = 3, *b = 7 returns b.
        /// </summary>
        internal static unsafe int* MaxInt(
            int* a,
            int* b)
        {
            int* result;
            if (*a < *b)
            {
                result = b;
            }
            else
            {
                result = a;
            }
            return result;
        }

        /// <summary>
        /// Returns a pointer to the smaller int. On a tie it returns b, the opposite of MaxInt: *a
        /// = 5, *b = 5 returns b.
        /// </summary>
        internal static unsafe int* MinInt(
            int* a,
            int* b)
        {
            int* result;
            if (*a < *b)
            {
                result = a;
            }
            else
            {
                result = b;
            }
            return result;
        }

        /// <summary>
        /// Elements start 16 bytes into the data block and are 12 bytes apart, so i = 2 lands at
        /// byte 16 + 24 = 40. The index is not checked against the count.
        /// </summary>
        internal static unsafe SlMdTextValue* MdTextVectorAt(
            MdTextVector* @this,
            int i)
        {
            return (SlMdTextValue*)(*(byte**)@this + i * 12 + 16);
        }

        /// <summary>
        /// Reads the element count from the int at byte 8 and computes one past the last element as
        /// first + count * 12. It then walks backwards, destroying the QString at byte 8 of each
        /// element. With count 3 it starts at first + 36 and destroys elements at +24, +12 and +0.
        /// With count 0 the loop is skipped. Finally it frees the block with alignment 4, matching
        /// MdTextVectorAlignment.
        /// </summary>
        internal static unsafe void FreeMdTextVector(
            MdTextVector* @this,
            MdTextVectorData* x)
        {
            SlMdTextValue* first = (SlMdTextValue*)((byte*)x + 16);
            SlMdTextValue* current = (SlMdTextValue*)((byte*)first + *(int*)((byte*)x + 8) * 12);
            while (current != first)
            {
                current = (SlMdTextValue*)((byte*)current - 12);
                DestroyString((QString*)((byte*)current + 8));
            }
            FreeVectorData((QVectorData*)x, 4);
        }

        /// <summary>
        /// Destroys the string member at byte 8 and deletes the value only if bit 0 of flags is
        /// set. The returned pointer is dangling in that case.
        /// </summary>
        internal static unsafe void* DeleteMdTextValue(
            SlMdTextValue* @this,
            uint flags)
        {
            DestroyString((QString*)((byte*)@this + 8));
            if ((flags & 1u) != 0u)
            {
                delete((void*)@this);
            }
            return (void*)@this;
        }

        /// <summary>
        /// In-place destruction of the same string member. The value's memory is never freed here.
        /// </summary>
        internal static unsafe void DestroyMdTextValue(
            SlMdTextValue* @this)
        {
            DestroyString((QString*)((byte*)@this + 8));
        }

        /// <summary>
        /// 8 matches the alignment AllocateMdIntIntVectorData passes to AllocateVectorData.
        /// </summary>
        internal static unsafe int MdIntIntVectorAlignment(
            MdIntIntVector* @this)
        {
            return 8;
        }

        /// <summary>
        /// 4 matches the alignment FreeMdTextVector passes to FreeVectorData.
        /// </summary>
        internal static unsafe int MdTextVectorAlignment(
            MdTextVector* @this)
        {
            return 4;
        }

        /// <summary>
        /// Passes the caller's alignment through unchanged. Elements are not destroyed here, only
        /// the block is released.
        /// </summary>
        internal static unsafe void FreeMdIntIntVectorData(
            MdIntIntVectorData* x,
            int alignment)
        {
            FreeVectorData((QVectorData*)x, alignment);
        }

        internal static unsafe void FreeMdTextVectorData(
            MdTextVectorData* x,
            int alignment)
        {
            FreeVectorData((QVectorData*)x, alignment);
        }

        /// <summary>
        /// 112 is the 16-byte header plus one 96-byte element, the same terms as the allocation
        /// formula.
        /// </summary>
        internal static unsafe int MdIntIntVectorTypedDataSize(
            MdIntIntVector* @this)
        {
            return 112;
        }

        /// <summary>
        /// Requests a 16-byte header followed by alloc elements of 96 bytes, aligned to 8. For
        /// example, alloc = 2 asks for 208 bytes. A null result is reported through qBadAlloc
        /// before the pointer is returned.
        /// </summary>
        internal static unsafe QVectorData* AllocateMdIntIntVectorData(
            MdIntIntVector* @this,
            int alloc)
        {
            QVectorData* data = AllocateVectorData(alloc * 96 + 16, 8);
            if (data == null)
            {
                qBadAlloc();
            }
            return data;
        }

        /// <summary>
        /// Destroys the file-service object and frees it only when bit 0 of flags is set.
        /// </summary>
        internal static unsafe void* DeleteFileSvcEx(
            SlFileSvcEx* @this,
            uint flags)
        {
            DestroyFileSvcEx(@this);
            if ((flags & 1u) != 0u)
            {
                delete((void*)@this);
            }
            return (void*)@this;
        }

        [SpecialName]
        internal static unsafe std._Container_base_aux* AssignContainerBaseAux(
            std._Container_base_aux* @this,
            std._Container_base_aux* other)
        {
            return @this;
        }

        /// <summary>
        /// Stores the delegate in two places on the callback object: it retargets the GCHandle
        /// whose IntPtr lives at byte 8 and writes a native function pointer for the same delegate
        /// at byte 12. The handle keeps the delegate reachable, which the pointer from
        /// Marshal.GetFunctionPointerForDelegate needs in order to stay callable. The handle at
        /// byte 8 must already exist. A null delegate clears the handle first, then
        /// GetFunctionPointerForDelegate throws ArgumentNullException.
        /// </summary>
        internal static unsafe void SetAlarmlistChangedCallback(
            TelriVio.SlAeSvcAlarmlistCb* @this,
            TelriVio.OnAlarmlistChangedDelegate pAlarmListChanged)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)@this + 8));
            handle.Target = pAlarmListChanged;
            IntPtr functionPointer = Marshal.GetFunctionPointerForDelegate(pAlarmListChanged);
            *(IntPtr*)((byte*)@this + 12) = functionPointer;
        }

        /// <summary>
        /// Allocates the alarm-list root's empty handle.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe AlarmlistChangedDelegateRoot* ConstructAlarmlistChangedRoot(
            AlarmlistChangedDelegateRoot* root)
        {
            *(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
            return root;
        }

        /// <summary>
        /// Frees the alarm-list handle and zeroes the slot.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe void DestroyAlarmlistChangedRoot(
            AlarmlistChangedDelegateRoot* root)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Free();
            *(IntPtr*)root = IntPtr.Zero;
        }

        /// <summary>
        /// Retargets the alarm-list handle only. Unlike SetAlarmlistChangedCallback, it writes no
        /// function pointer.
        /// </summary>
        [DebuggerStepThrough]
        internal static unsafe AlarmlistChangedDelegateRoot* AssignAlarmlistChangedRoot(
            AlarmlistChangedDelegateRoot* root,
            TelriVio.OnAlarmlistChangedDelegate pAlarmListChanged)
        {
            GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
            handle.Target = pAlarmListChanged;
            return root;
        }

        /// <summary>
        /// Empty body. The event and the callback object are not read.
        /// </summary>
        internal static unsafe void AlarmSourceOnEvent(
            TelriVio.SlAeSvcAlarmSourceCb* @this,
            SlAeEvent* rEvent)
        {
        }

        /// <summary>
        /// Empty body. lFlags is not read.
        /// </summary>
        internal static unsafe void AlarmSourceOnFlags(
            TelriVio.SlAeSvcAlarmSourceCb* @this,
            int lFlags)
        {
        }

        /// <summary>
        /// Releases the container's list block with qFree when DerefAtomic returns false. The data
        /// pointer is not null-checked, so it must be valid.
        /// </summary>
        internal static unsafe void DestroyEventForeachContainer(
            EventForeachContainer* @this)
        {
            if (!DerefAtomic(*(QBasicAtomicInt**)@this))
            {
                qFree(*(void**)@this);
            }
        }

        /// <summary>
        /// Empty body for the combined flags-and-event notification.
        /// </summary>
        internal static unsafe void AlarmSourceOnFlagsEvent(
            TelriVio.SlAeSvcAlarmSourceCb* @this,
            int lFlags,
            SlAeEvent* rEvent)
        {
        }

        /// <summary>
        /// The foreach position lives at byte 4 of the container. This returns the current slot and
        /// moves the position forward by one 4-byte slot. There is no end check, so the caller must
        /// compare against the end.
        /// </summary>
        internal static unsafe SlAeEvent** EventForeachNext(
            EventForeachContainer* i)
        {
            SlAeEvent** current = *(SlAeEvent***)((byte*)i + 4);
            *(SlAeEvent***)((byte*)i + 4) = (SlAeEvent**)((byte*)current + 4);
            return current;
        }

        /// <summary>
        /// Writes the begin position from ListDataBegin into the iterator's single pointer field.
        /// </summary>
        internal static unsafe AeEventList.ConstIterator* EventListConstBegin(
            AeEventList* @this,
            AeEventList.ConstIterator* result)
        {
            *(void**)result = ListDataBegin((QListData*)@this);
            return result;
        }

        /// <summary>
        /// Writes the end position from ListDataEnd in the same way.
        /// </summary>
        internal static unsafe AeEventList.ConstIterator* EventListConstEnd(
            AeEventList* @this,
            AeEventList.ConstIterator* result)
        {
            *(void**)result = ListDataEnd((QListData*)@this);
            return result;
        }

        /// <summary>
        /// The iterator holds a slot address, and the slot holds the SlAeEvent pointer, so this
        /// returns a pointer to that pointer.
        /// </summary>
        internal static unsafe SlAeEvent** EventConstIteratorValue(
            AeEventList.ConstIterator* @this)
        {
            return *(SlAeEvent***)@this;
        }

        /// <summary>
        /// Two iterators differ exactly when they hold different slot addresses.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool EventConstIteratorNotEqual(
            AeEventList.ConstIterator* @this,
            AeEventList.ConstIterator* o)
        {
            return *(void**)@this != *(void**)o;
        }

        internal static unsafe AeEventList.ConstIterator* EventConstIteratorPostIncrement(
            AeEventList.ConstIterator* @this,
            AeEventList.ConstIterator* result,
            int postfix)
        {
            AeEventList.Node* node = *(AeEventList.Node**)@this;
            *(AeEventList.Node**)@this = (AeEventList.Node*)((byte*)node + 4);
            *(AeEventList.Node**)result = node;
            return result;
        }

        /// <summary>
        /// Stores the node address as the iterator's position.
        /// </summary>
        internal static unsafe AeEventList.ConstIterator* ConstructEventConstIterator(
            AeEventList.ConstIterator* @this,
            AeEventList.Node* n)
        {
            *(AeEventList.Node**)@this = n;
            return @this;
        }

        /// <summary>
        /// A node is the slot holding the event pointer.
        /// </summary>
        internal static unsafe SlAeEvent** EventNodeValue(
            AeEventList.Node* @this)
        {
            return (SlAeEvent**)@this;
        }

        /// <summary>
        /// Releases the list block when DerefAtomic returns false. The events the slots point to
        /// are not destroyed.
        /// </summary>
        internal static unsafe void DestroyEventList(
            AeEventList* @this)
        {
            if (!DerefAtomic(*(QBasicAtomicInt**)@this))
            {
                qFree(*(void**)@this);
            }
        }

        /// <summary>
        /// Frees the whole list block with qFree, with no per-node work.
        /// </summary>
        internal static unsafe void FreeEventListData(
            AeEventList* @this,
            QListData.Data* d)
        {
            qFree((void*)d);
        }

        internal static unsafe void DestroyEventNodes(
            AeEventList* @this,
            AeEventList.Node* from,
            AeEventList.Node* to)
        {
        }

        /// <summary>
        /// Same release as DestroyEventList, then deletes the list object itself if bit 0 of flags
        /// is set.
        /// </summary>
        internal static unsafe void* DeleteEventList(
            AeEventList* @this,
            uint flags)
        {
            if (!DerefAtomic(*(QBasicAtomicInt**)@this))
            {
                qFree(*(void**)@this);
            }
            if ((flags & 1u) != 0u)
            {
                delete((void*)@this);
            }
            return (void*)@this;
        }

        /// <summary>
        /// Size comes from the shared list data.
        /// </summary>
        internal static unsafe int EventListSize(
            AeEventList* @this)
        {
            return ListDataSize((QListData*)@this);
        }

        /// <summary>
        /// Returns the same value as EventListSize.
        /// </summary>
        internal static unsafe int EventListCount(
            AeEventList* @this)
        {
            return ListDataSize((QListData*)@this);
        }

        /// <summary>
        /// Default-constructs an iterator holding a null position.
        /// </summary>
        internal static unsafe AeEventList.Iterator* ConstructEventIterator(
            AeEventList.Iterator* result)
        {
            *(void**)result = null;
            return result;
        }

        /// <summary>
        /// Copies the other iterator's position.
        /// </summary>
        [SpecialName]
        internal static unsafe AeEventList.Iterator* ConstructEventIterator(
            AeEventList.Iterator* result,
            AeEventList.Iterator* o)
        {
            *(void**)result = *(void**)o;
            return result;
        }

        /// <summary>
        /// Returns the slot address, through which the event pointer is read.
        /// </summary>
        internal static unsafe SlAeEvent** EventIteratorValue(
            AeEventList.Iterator* @this)
        {
            return *(SlAeEvent***)@this;
        }

        /// <summary>
        /// Compares positions only, not the events they refer to.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool EventIteratorNotEqual(
            AeEventList.Iterator* @this,
            AeEventList.Iterator* o)
        {
            return *(void**)@this != *(void**)o;
        }

        internal static unsafe AeEventList.Iterator* EventIteratorIncrement(
            AeEventList.Iterator* @this)
        {
            *(byte**)@this = *(byte**)@this + 4;
            return @this;
        }

        /// <summary>
        /// Null data is skipped. Otherwise the last release destroys the source infos through
        /// FreeSourceInfoVector.
        /// </summary>
        internal static unsafe void DestroySourceInfoVector(
            SourceInfoVector* @this)
        {
            QBasicAtomicInt* data = *(QBasicAtomicInt**)@this;
            if (data != null && !DerefAtomic(data))
            {
                FreeSourceInfoVector(@this, *(SourceInfoVectorData**)@this);
            }
        }

        /// <summary>
        /// Same rule for category infos.
        /// </summary>
        internal static unsafe void DestroyCategoryInfoVector(
            CategoryInfoVector* @this)
        {
            QBasicAtomicInt* data = *(QBasicAtomicInt**)@this;
            if (data != null && !DerefAtomic(data))
            {
                FreeCategoryInfoVector(@this, *(CategoryInfoVectorData**)@this);
            }
        }

        /// <summary>
        /// Same rule for attribute infos.
        /// </summary>
        internal static unsafe void DestroyAttributeInfoVector(
            AttributeInfoVector* @this)
        {
            QBasicAtomicInt* data = *(QBasicAtomicInt**)@this;
            if (data != null && !DerefAtomic(data))
            {
                FreeAttributeInfoVector(@this, *(AttributeInfoVectorData**)@this);
            }
        }

        /// <summary>
        /// Forwards to IntListAppend with the address of the value.
        /// </summary>
        internal static unsafe void IntListPushBack(
            IntList* @this,
            int* t)
        {
            IntListAppend(@this, t);
        }

        /// <summary>
        /// Builds an iterator positioned at node n.
        /// </summary>
        internal static unsafe AeEventList.Iterator* ConstructEventIterator(
            AeEventList.Iterator* result,
            AeEventList.Node* n)
        {
            *(AeEventList.Node**)result = n;
            return result;
        }

        /// <summary>
        /// Returns the slot address; the slot holds a pointer to the event.
        /// </summary>
        internal static unsafe SlAeEvent** EventListAt(
            AeEventList* @this,
            int i)
        {
            return (SlAeEvent**)ListDataAt((QListData*)@this, i);
        }

        /// <summary>
        /// Elements are 12 bytes, start at byte 16 and are counted by the int at byte 8. They are
        /// destroyed from last to first: count 2 destroys at +12, then +0. The block is then freed
        /// with alignment 4.
        /// </summary>
        internal static unsafe void FreeSourceInfoVector(
            SourceInfoVector* @this,
            SourceInfoVectorData* d)
        {
            SlAeSourceInfo* first = (SlAeSourceInfo*)((byte*)d + 16);
            SlAeSourceInfo* current = (SlAeSourceInfo*)((byte*)first + *(int*)((byte*)d + 8) * 12);
            while (current != first)
            {
                current = (SlAeSourceInfo*)((byte*)current - 12);
                DestroySourceInfo(current);
            }
            FreeVectorData((QVectorData*)d, 4);
        }

        /// <summary>
        /// Category infos use an 8-byte stride, so count 4 starts the backward walk at first + 32.
        /// </summary>
        internal static unsafe void FreeCategoryInfoVector(
            CategoryInfoVector* @this,
            CategoryInfoVectorData* d)
        {
            SlAeCategoryInfo* first = (SlAeCategoryInfo*)((byte*)d + 16);
            SlAeCategoryInfo* current = (SlAeCategoryInfo*)((byte*)first + *(int*)((byte*)d + 8) * 8);
            while (current != first)
            {
                current = (SlAeCategoryInfo*)((byte*)current - 8);
                DestroyCategoryInfo(current);
            }
            FreeVectorData((QVectorData*)d, 4);
        }

        /// <summary>
        /// Attribute infos use a 12-byte stride, like the source infos.
        /// </summary>
        internal static unsafe void FreeAttributeInfoVector(
            AttributeInfoVector* @this,
            AttributeInfoVectorData* d)
        {
            SlAeAttributeInfo* first = (SlAeAttributeInfo*)((byte*)d + 16);
            SlAeAttributeInfo* current = (SlAeAttributeInfo*)((byte*)first + *(int*)((byte*)d + 8) * 12);
            while (current != first)
            {
                current = (SlAeAttributeInfo*)((byte*)current - 12);
                DestroyAttributeInfo(current);
            }
            FreeVectorData((QVectorData*)d, 4);
        }

        /// <summary>
        /// The ints need no destruction, so freeing the block on the last release is enough.
        /// </summary>
        internal static unsafe void DestroyIntList(
            IntList* @this)
        {
            if (!DerefAtomic(*(QBasicAtomicInt**)@this))
            {
                qFree(*(void**)@this);
            }
        }

        /// <summary>
        /// Destroys the source info and frees it only when bit 0 of flags is set.
        /// </summary>
        internal static unsafe void* DeleteSourceInfo(
            SlAeSourceInfo* @this,
            uint flags)
        {
            DestroySourceInfo(@this);
            if ((flags & 1u) != 0u)
            {
                delete((void*)@this);
            }
            return (void*)@this;
        }

        /// <summary>
        /// Same destroy-then-optional-delete sequence for a category info.
        /// </summary>
        internal static unsafe void* DeleteCategoryInfo(
            SlAeCategoryInfo* @this,
            uint flags)
        {
            DestroyCategoryInfo(@this);
            if ((flags & 1u) != 0u)
            {
                delete((void*)@this);
            }
            return (void*)@this;
        }

        /// <summary>
        /// Same sequence for an attribute info.
        /// </summary>
        internal static unsafe void* DeleteAttributeInfo(
            SlAeAttributeInfo* @this,
            uint flags)
        {
            DestroyAttributeInfo(@this);
            if ((flags & 1u) != 0u)
            {
                delete((void*)@this);
            }
            return (void*)@this;
        }

        /// <summary>
        /// 28 is the 16-byte header plus one 12-byte source info.
        /// </summary>
        internal static unsafe int SourceInfoVectorTypedDataSize(
            SourceInfoVector* @this)
        {
            return 28;
        }

        /// <summary>
        /// 4 matches the alignment used when this vector's block is allocated and freed.
        /// </summary>
        internal static unsafe int SourceInfoVectorAlignment(
            SourceInfoVector* @this)
        {
            return 4;
        }

        internal static unsafe int CategoryInfoVectorAlignment(
            CategoryInfoVector* @this)
        {
            return 4;
        }

        internal static unsafe int AttributeInfoVectorAlignment(
            AttributeInfoVector* @this)
        {
            return 4;
        }

        /// <summary>
        /// Releases only the block memory with the given alignment.
        /// </summary>
        internal static unsafe void FreeSourceInfoVectorData(
            SourceInfoVectorData* x,
            int alignment)
        {
            FreeVectorData((QVectorData*)x, alignment);
        }

        internal static unsafe void FreeCategoryInfoVectorData(
            CategoryInfoVectorData* x,
            int alignment)
        {
            FreeVectorData((QVectorData*)x, alignment);
        }

        internal static unsafe void FreeAttributeInfoVectorData(
            AttributeInfoVectorData* x,
            int alignment)
        {
            FreeVectorData((QVectorData*)x, alignment);
        }

        /// <summary>
        /// Does nothing when both lists already share the same data. Otherwise it adds a reference
        /// to the incoming data, drops its own reference (freeing the old block if DerefAtomic
        /// returns false) and adopts the incoming pointer. When bit 0 of the int at byte 16 of that
        /// data is clear, it calls DetachEventListHelper with the int at byte 4.
        /// </summary>
        internal static unsafe AeEventList* AssignEventList(
            AeEventList* @this,
            AeEventList* l)
        {
            QListData.Data* otherData = *(QListData.Data**)l;
            if (*(QListData.Data**)@this != otherData)
            {
                RefAtomic((QBasicAtomicInt*)otherData);
                if (!DerefAtomic(*(QBasicAtomicInt**)@this))
                {
                    qFree(*(void**)@this);
                }
                *(QListData.Data**)@this = otherData;
                if ((*(int*)((byte*)otherData + 16) & 1) == 0)
                {
                    DetachEventListHelper(@this, *(int*)((byte*)otherData + 4));
                }
            }
            return @this;
        }

        internal static unsafe void DestroyEventNode(
            AeEventList* @this,
            AeEventList.Node* n)
        {
        }

        internal static unsafe void FreeIntListData(
            IntList* @this,
            QListData.Data* d)
        {
            qFree((void*)d);
        }

        /// <summary>
        /// Has no body. Int nodes need no destruction.
        /// </summary>
        internal static unsafe void DestroyIntListNode(
            IntList* @this,
            IntList.Node* n)
        {
        }

        /// <summary>
        /// Requests alloc * 12 + 16 bytes aligned to 4, so alloc = 3 asks for 52 bytes. A null
        /// result goes to qBadAlloc.
        /// </summary>
        internal static unsafe QVectorData* AllocateSourceInfoVectorData(
            SourceInfoVector* @this,
            int alloc)
        {
            QVectorData* data = AllocateVectorData(alloc * 12 + 16, 4);
            if (data == null)
            {
                qBadAlloc();
            }
            return data;
        }

        internal static unsafe void DestroyIntListNodes(
            IntList* @this,
            IntList.Node* from,
            IntList.Node* to)
        {
        }

        /// <summary>
        /// 24 is the 16-byte header plus one 8-byte category info.
        /// </summary>
        internal static unsafe int CategoryInfoVectorTypedDataSize(
            CategoryInfoVector* @this)
        {
            return 24;
        }

        /// <summary>
        /// Requests alloc * 8 + 16 bytes aligned to 4, so alloc = 5 asks for 56 bytes.
        /// </summary>
        internal static unsafe QVectorData* AllocateCategoryInfoVectorData(
            CategoryInfoVector* @this,
            int alloc)
        {
            QVectorData* data = AllocateVectorData(alloc * 8 + 16, 4);
            if (data == null)
            {
                qBadAlloc();
            }
            return data;
        }

        /// <summary>
        /// The iterator's first field is the map's data pointer, so it is released like a map. The
        /// atomic counter sits at byte 52 of the map data, and a null pointer is skipped.
        /// </summary>
        internal static unsafe void DestroyVariantMapIterator(
            VariantMapIterator* @this)
        {
            QMapData* data = *(QMapData**)@this;
            if (data != null && !DerefAtomic((QBasicAtomicInt*)((byte*)data + 52)))
            {
                FreeVariantMapData((VariantMap*)@this, data);
            }
        }

        /// <summary>
        /// Size comes from the shared list data.
        /// </summary>
        internal static unsafe int VariantListSize(
            VariantList* @this)
        {
            return ListDataSize((QListData*)@this);
        }

        /// <summary>
        /// On the last release, FreeVariantMapData destroys every key and value and then frees the
        /// map.
        /// </summary>
        internal static unsafe void DestroyVariantMap(
            VariantMap* @this)
        {
            QMapData* data = *(QMapData**)@this;
            if (data != null && !DerefAtomic((QBasicAtomicInt*)((byte*)data + 52)))
            {
                FreeVariantMapData(@this, data);
            }
        }

        /// <summary>
        /// True while the pointer at byte 4 differs from the pointer at byte 0.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool VariantMapIteratorHasNext(
            VariantMapIterator* @this)
        {
            return *(void**)((byte*)@this + 4) != *(void**)@this;
        }

        /// <summary>
        /// The pointer at byte 8 points into a node. The value lies 20 bytes before it and the key
        /// 28 bytes before it, so key and value are 8 bytes apart.
        /// </summary>
        internal static unsafe QVariant* VariantMapIteratorValue(
            VariantMapIterator* @this)
        {
            return (QVariant*)(*(byte**)((byte*)@this + 8) - 20);
        }

        internal static unsafe QString* VariantMapIteratorKey(
            VariantMapIterator* @this)
        {
            return (QString*)(*(byte**)((byte*)@this + 8) - 28);
        }

        /// <summary>
        /// The end iterator is the map data pointer itself, the same pointer at which
        /// FreeVariantMapData stops its walk.
        /// </summary>
        internal static unsafe VariantMap.ConstIterator* VariantMapConstEnd(
            VariantMap* @this,
            VariantMap.ConstIterator* result)
        {
            *(void**)result = *(void**)@this;
            return result;
        }

        /// <summary>
        /// Key is 28 bytes before the iterator's node pointer.
        /// </summary>
        internal static unsafe QString* VariantMapConstIteratorKey(
            VariantMap.ConstIterator* @this)
        {
            return (QString*)(*(byte**)@this - 28);
        }

        /// <summary>
        /// Value is 20 bytes before the node pointer.
        /// </summary>
        internal static unsafe QVariant* VariantMapConstIteratorValue(
            VariantMap.ConstIterator* @this)
        {
            return (QVariant*)(*(byte**)@this - 20);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool VariantMapConstIteratorNotEqual(
            VariantMap.ConstIterator* @this,
            VariantMap.ConstIterator* o)
        {
            return *(void**)@this != *(void**)o;
        }

        /// <summary>
        /// Converts a link pointer to the payload start by subtracting 28, the size
        /// VariantMapPayloadSize reports.
        /// </summary>
        internal static unsafe VariantMapNode* VariantMapConcrete(
            QMapData.Node* node)
        {
            return (VariantMapNode*)((byte*)node - 28);
        }

        /// <summary>
        /// Calls DetachVariantMapHelper only when the counter at byte 52 is not 1.
        /// </summary>
        internal static unsafe void DetachVariantMap(
            VariantMap* @this)
        {
            if (AtomicNotEquals((QBasicAtomicInt*)(*(byte**)@this + 52), 1))
            {
                DetachVariantMapHelper(@this);
            }
        }

        internal static unsafe VariantMap.ConstIterator* ConstructVariantMapConstIterator(
            VariantMap.ConstIterator* result,
            QMapData.Node* node)
        {
            *(QMapData.Node**)result = node;
            return result;
        }

        /// <summary>
        /// The same 28 is passed to ContinueFreeMapData and subtracted in VariantMapConcrete.
        /// </summary>
        internal static int VariantMapPayloadSize()
        {
            return 28;
        }

        /// <summary>
        /// On the last release, FreeVariantListData deletes each stored variant before freeing the
        /// block.
        /// </summary>
        internal static unsafe void DestroyVariantList(
            VariantList* @this)
        {
            if (!DerefAtomic(*(QBasicAtomicInt**)@this))
            {
                FreeVariantListData(@this, *(QListData.Data**)@this);
            }
        }

        /// <summary>
        /// Each slot holds a pointer to a separately allocated QVariant, so the slot is
        /// dereferenced once, unlike StringListAt.
        /// </summary>
        internal static unsafe QVariant* VariantListAt(
            VariantList* @this,
            int i)
        {
            return *(QVariant**)ListDataAt((QListData*)@this, i);
        }

        /// <summary>
        /// Follows the link at byte 4 around a ring until it returns to d. The next link is read
        /// before the current node is destroyed. Each payload begins 28 bytes before its link and
        /// holds a QString key at +0 and a QVariant at +8. ContinueFreeMapData then releases the
        /// map with payload size 28.
        /// </summary>
        internal static unsafe void FreeVariantMapData(
            VariantMap* @this,
            QMapData* d)
        {
            QMapData* next = *(QMapData**)((byte*)d + 4);
            while (next != d)
            {
                QMapData* current = next;
                next = *(QMapData**)((byte*)next + 4);
                VariantMapNode* node = (VariantMapNode*)((byte*)current - 28);
                DestroyString((QString*)node);
                DestroyVariant((QVariant*)((byte*)node + 8));
            }
            ContinueFreeMapData(d, 28);
        }

        /// <summary>
        /// Destroys the variant and deletes it only if bit 0 of flags is set.
        /// </summary>
        internal static unsafe void* DeleteVariant(
            QVariant* @this,
            uint flags)
        {
            DestroyVariant(@this);
            if ((flags & 1u) != 0u)
            {
                delete((void*)@this);
            }
            return (void*)@this;
        }

        /// <summary>
        /// Alignment for map nodes.
        /// </summary>
        internal static int VariantMapNodeAlignment()
        {
            return 8;
        }

        /// <summary>
        /// The slot stores a QVariant pointer, which is returned as is.
        /// </summary>
        internal static unsafe QVariant* VariantNodeValue(
            VariantList.Node* @this)
        {
            return *(QVariant**)@this;
        }

        /// <summary>
        /// Slots are 4 bytes starting at byte 20. The ints at byte 8 and byte 12 give the first and
        /// end indexes. With 1 and 4, the walk starts at byte 36 and frees the variants in slots at
        /// 32, 28 and 24. Null slots are skipped, and the block itself is freed last.
        /// </summary>
        internal static unsafe void FreeVariantListData(
            VariantList* @this,
            QListData.Data* d)
        {
            VariantList.Node* current = (VariantList.Node*)((byte*)d + 20 + *(int*)((byte*)d + 12) * 4);
            VariantList.Node* begin = (VariantList.Node*)((byte*)d + 20 + *(int*)((byte*)d + 8) * 4);
            while (current != begin)
            {
                current = (VariantList.Node*)((byte*)current - 4);
                QVariant* value = *(QVariant**)current;
                if (value != null)
                {
                    DestroyVariant(value);
                    delete((void*)value);
                }
            }
            qFree((void*)d);
        }

        /// <summary>
        /// Allocates 16 bytes and copy-constructs t into them. If the copy throws, the finally
        /// block frees the allocation before the exception propagates. A null allocation stores a
        /// null pointer in the node.
        /// </summary>
        internal static unsafe void VariantListNodeConstruct(
            VariantList* @this,
            VariantList.Node* n,
            QVariant* t)
        {
            QVariant* memory = (QVariant*)@new(16u);
            bool constructed = false;
            QVariant* copy;
            try
            {
                copy = memory != null ? CopyConstructVariant(memory, t) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)memory);
                }
            }
            *(QVariant**)n = copy;
        }

        /// <summary>
        /// Frees the variant the node points to. A null slot is left alone.
        /// </summary>
        internal static unsafe void VariantListNodeDestruct(
            VariantList* @this,
            VariantList.Node* n)
        {
            QVariant* value = *(QVariant**)n;
            if (value != null)
            {
                DestroyVariant(value);
                delete((void*)value);
            }
        }

        /// <summary>
        /// Unsigned counterpart of MaxInt. On a tie it returns a.
        /// </summary>
        internal static unsafe uint* MaxUInt(
            uint* a,
            uint* b)
        {
            uint* result;
            if (*a < *b)
            {
                result = b;
            }
            else
            {
                result = a;
            }
            return result;
        }

        /// <summary>
        /// Walks backwards from to down to from, destroying and deleting each non-null variant.
        /// When from equals to, nothing happens.
        /// </summary>
        internal static unsafe void VariantListNodesDestruct(
            VariantList* @this,
            VariantList.Node* from,
            VariantList.Node* to)
        {
            while (from != to)
            {
                to = (VariantList.Node*)((byte*)to - 4);
                QVariant* value = *(QVariant**)to;
                if (value != null)
                {
                    DestroyVariant(value);
                    delete((void*)value);
                }
            }
        }
    }
}
