/*
 * Keeps managed callback delegates reachable for native callback objects, and wraps raw access to
 * Qt list and array storage used by the archive, pipe, data-change and alarm services. Each
 * callback slot is a 32-bit int holding a GCHandle. An Init method allocates the handle with no
 * target, Set methods point it at a delegate, and Free methods release it and zero the slot, so
 * calls on a slot must run in that order. The container helpers treat QArrayData blocks as packed
 * arrays. They read the element count four bytes into the header and use fixed element sizes of 8,
 * 12 or 96 bytes. Pointers are carried as 32-bit ints throughout.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using std;

internal partial class NativeHalf
{
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static ti* InitArchiveCallbackRoot(ti* a)
	{
		// The handle starts with a null target, so it exists before any delegate is known, and Set
		// methods only retarget it. Its value goes into the first four bytes of a, where the
		// matching Set and Free methods read it back.
		IntPtr instance = (IntPtr)GCHandle.Alloc(null);
		*(int*)a = (int)instance;
		return a;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static tj* SetAskOverwriteRoot(tj* a, TelriVio.OnAskOverwriteArchiveSvcDelegate t)
	{
		// Turning the stored int back into a GCHandle needs a slot filled by InitAskOverwriteRoot.
		// A zero slot, whether never initialised or already freed, makes this conversion throw
		// InvalidOperationException.
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		// Retargeting the existing handle replaces any earlier delegate, which becomes collectable
		// once nothing else references it. Passing null clears the delegate but keeps the handle
		// allocated.
		gchandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeAskOverwriteRoot(tj* a)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		// The slot is zeroed after the handle is released. A later Set or Free on it then fails at
		// the conversion instead of reusing a released handle.
		gchandle.Free();
		*(int*)a = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static tj* InitAskOverwriteRoot(tj* a)
	{
		// Must run once before SetAskOverwriteRoot or FreeAskOverwriteRoot touch this slot.
		IntPtr instance = (IntPtr)GCHandle.Alloc(null);
		*(int*)a = (int)instance;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static tk* SetDescriptionWarningRoot(tk* a, TelriVio.OnDescriptionwarningArchiveSvcDelegate t)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		// Same retarget step as SetAskOverwriteRoot, here for the description-warning delegate.
		gchandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeDescriptionWarningRoot(tk* a)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		// Once released, the description-warning delegate can be collected; the zeroed slot marks
		// the release.
		gchandle.Free();
		*(int*)a = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static tk* InitDescriptionWarningRoot(tk* a)
	{
		IntPtr instance = (IntPtr)GCHandle.Alloc(null);
		*(int*)a = (int)instance;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static tl* SetErrorRoot(tl* a, TelriVio.OnErrorArchiveSvcDelegate t)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		// Holds the error delegate so it stays alive for as long as the handle targets it.
		gchandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeErrorRoot(tl* a)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(int*)a = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static tl* InitErrorRoot(tl* a)
	{
		// Allocated empty; SetErrorRoot fills it and FreeErrorRoot ends it.
		IntPtr instance = (IntPtr)GCHandle.Alloc(null);
		*(int*)a = (int)instance;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static tn* SetInfoRoot(tn* a, TelriVio.OnInfoArchiveSvcDelegate t)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeInfoRoot(tn* a)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(int*)a = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static tn* InitInfoRoot(tn* a)
	{
		IntPtr instance = (IntPtr)GCHandle.Alloc(null);
		*(int*)a = (int)instance;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static tp* SetProgressRoot(tp* a, TelriVio.OnProgressArchiveSvcDelegate t)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		// Each new progress delegate replaces the previous target in the same handle; no second
		// handle is created.
		gchandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeProgressRoot(tp* a)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(int*)a = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static tp* InitProgressRoot(tp* a)
	{
		IntPtr instance = (IntPtr)GCHandle.Alloc(null);
		*(int*)a = (int)instance;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static tq* SetCanceledRoot(tq* a, TelriVio.OnCanceledArchiveSvcDelegate t)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		// Same retarget pattern for the canceled delegate.
		gchandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeCanceledRoot(tq* a)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(int*)a = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static tq* InitCanceledRoot(tq* a)
	{
		IntPtr instance = (IntPtr)GCHandle.Alloc(null);
		*(int*)a = (int)instance;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static tr* SetInputListCompletedRoot(tr* a, TelriVio.OnInputListCompletedArchiveSvcDelegate t)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		// Same retarget pattern for the input-list-completed delegate.
		gchandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeInputListCompletedRoot(tr* a)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(int*)a = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static tr* InitInputListCompletedRoot(tr* a)
	{
		IntPtr instance = (IntPtr)GCHandle.Alloc(null);
		*(int*)a = (int)instance;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ts* SetListCompletedRoot(ts* a, TelriVio.OnListCompletedArchiveSvcDelegate t)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeListCompletedRoot(ts* a)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(int*)a = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static ts* InitListCompletedRoot(ts* a)
	{
		IntPtr instance = (IntPtr)GCHandle.Alloc(null);
		*(int*)a = (int)instance;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static tt* SetCompletedRoot(tt* a, TelriVio.OnCompletedArchiveSvcDelegate t)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		// Same retarget pattern for the completed delegate.
		gchandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeCompletedRoot(tt* a)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(int*)a = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static tt* InitCompletedRoot(tt* a)
	{
		IntPtr instance = (IntPtr)GCHandle.Alloc(null);
		*(int*)a = (int)instance;
		return a;
	}

	internal unsafe static QLatin1Char* InitLatin1Char(QLatin1Char* a, sbyte c)
	{
		*(sbyte*)a = c;
		return a;
	}

	internal unsafe static void* DeleteArchiveSvcCb(TelriVio.SlArchiveSvcCb* a, uint A_0)
	{
		// eaw runs unconditionally, and bit 0 of A_0 then decides whether the 124-byte block at a
		// is also released. For example, A_0 = 1 releases it, while 0 or 2 leaves the storage in
		// place. The pointer is returned either way.
		eaw(a);
		if ((A_0 & 1u) != 0u)
		{
			delete(a, 124u);
		}
		return a;
	}

	internal unsafe static int StringListSize(gu* a)
	{
		// Counts through Qt's QListData view of a; EventListSize and EventListCount make the same
		// call.
		int result = fbl((QListData*)a);
		return result;
	}

	internal unsafe static QString* StringListAt(gu* a, int i)
	{
		// The slot that fbm returns is read as a QString in place within the list's storage.
		return (QString*)fbm((QListData*)a, i);
	}

	internal unsafe static QString* StringListNodeValue(gu.Node* a)
	{
		// The node address is itself the string's address, the same in-place layout that
		// StringListNodeConstruct and StringListNodeDestruct rely on.
		return (QString*)a;
	}

	internal unsafe static void StringListNodeConstruct(gu* a, gu.Node* n, QString* t)
	{
		// Builds the node's string from t with fad, and StringListNodeDestruct undoes it with fae;
		// neither uses the list pointer a.
		fad((QString*)n, t);
	}

	internal unsafe static void StringListNodeDestruct(gu* a, gu.Node* n)
	{
		fae((QString*)n);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static vd* SetPipeWriteReturnRoot(vd* a, TelriVio.OnPipeWriteReturnDelegate t)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		// Roots the pipe-write-return delegate in the handle already allocated by
		// InitPipeWriteReturnRoot.
		gchandle.Target = t;
		return a;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreePipeWriteReturnRoot(vd* a)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(int*)a = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static vd* InitPipeWriteReturnRoot(vd* a)
	{
		IntPtr instance = (IntPtr)GCHandle.Alloc(null);
		*(int*)a = (int)instance;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ve* SetSendPipeDataRoot(ve* a, TelriVio.OnSendPipeDataDelegate t)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Target = t;
		return a;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeSendPipeDataRoot(ve* a)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(int*)a = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static ve* InitSendPipeDataRoot(ve* a)
	{
		IntPtr instance = (IntPtr)GCHandle.Alloc(null);
		*(int*)a = (int)instance;
		return a;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static vf* SetNewPipeDataRoot(vf* a, TelriVio.OnNewPipeDataDelegate t)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		// Roots the new-pipe-data delegate; the handle must come from InitNewPipeDataRoot.
		gchandle.Target = t;
		return a;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeNewPipeDataRoot(vf* a)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(int*)a = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static vf* InitNewPipeDataRoot(vf* a)
	{
		IntPtr instance = (IntPtr)GCHandle.Alloc(null);
		*(int*)a = (int)instance;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static vg* SetCapProgressRoot(vg* a, TelriVio.OnCapProgressDelegate t)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeCapProgressRoot(vg* a)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(int*)a = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static vg* InitCapProgressRoot(vg* a)
	{
		IntPtr instance = (IntPtr)GCHandle.Alloc(null);
		*(int*)a = (int)instance;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static vh* SetMultiDataChangedRoot(vh* a, TelriVio.OnMultiDataChangedDelegate t)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		// Roots the multi-data-changed delegate in its existing handle.
		gchandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeMultiDataChangedRoot(vh* a)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(int*)a = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static vh* InitMultiDataChangedRoot(vh* a)
	{
		IntPtr instance = (IntPtr)GCHandle.Alloc(null);
		*(int*)a = (int)instance;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static vi* SetDataChangedRoot(vi* a, TelriVio.OnDataChangedDelegate t)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		// Roots the data-changed delegate in its existing handle.
		gchandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeDataChangedRoot(vi* a)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(int*)a = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static vi* InitDataChangedRoot(vi* a)
	{
		IntPtr instance = (IntPtr)GCHandle.Alloc(null);
		*(int*)a = (int)instance;
		return a;
	}

	internal unsafe static void ReleaseLinkElemVector(we* a)
	{
		// The data pointer is the first int of a. efa releases it only when dwo returns false for
		// that pointer; otherwise the block is left alone.
		if (!dwo(*(int*)a))
		{
			efa(a, *(int*)a);
		}
	}

	internal unsafe static void ReleaseTextValueVector(wf* a)
	{
		if (!dwo(*(int*)a))
		{
			// Same guarded release, but the block goes to FreeTextValueData, which also tears down
			// each element's string.
			FreeTextValueData(a, (wq*)(*(int*)a));
		}
	}

	internal unsafe static ej* InitAllocationOptions(ej* a, QArrayData.AllocationOption flags)
	{
		*(int*)a = (int)flags;
		return a;
	}

	internal unsafe static SlMdTextValue* TextValueAt(wf* a, int i)
	{
		// Elements are 12 bytes apart, starting at the address fck gives for the data block, so i
		// = 3 yields that address plus 36. i is not checked against the element count.
		return (SlMdTextValue*)((int)fck(*(int*)a) + i * 12);
	}

	internal unsafe static void FreeTextValueData(wf* a, wq* d)
	{
		SlMdTextValue* b;
		SlMdTextValue* ptr = (SlMdTextValue*)fck((QArrayData*)d);
		// The end is begin plus the count times 12, with the count read as the int four bytes into
		// the header. For a count of 2 and a begin address B, the end is B + 24.
		SlMdTextValue* ptr2 = (SlMdTextValue*)(*(int*)((int)d + 4) * 12 + (int)ptr);
		b = (SlMdTextValue*)fck((QArrayData*)d);
		// An empty array, where begin equals end, skips the loop and goes straight to the release.
		if (b != ptr2)
		{
			do
			{
				SlMdTextValue* ptr4 = b;
				b = (SlMdTextValue*)((int)b + 12);
				// Only the QString eight bytes into each element is destroyed. For two elements,
				// fae runs on B + 8 and then on B + 20.
				fae((QString*)((int)ptr4 + 8));
			}
			while (b != ptr2);
		}
		// Releases the block with element size 12 and alignment 4, the same pair
		// DeallocateTextValueData passes, after every string is gone.
		fdr((QArrayData*)d, 12u, 4u);
	}

	internal unsafe static SlQMdList_LinkElem* LinkElemAt(we* a, int i)
	{
		// efl runs before the address is computed, as in LinkElemBegin. Link elements are 96 bytes
		// apart, so i = 2 lands 192 bytes past the start.
		efl(a);
		return (SlQMdList_LinkElem*)((int)fck(*(int*)a) + i * 96);
	}

	internal unsafe static void DeallocateTextValueData(QArrayData* data)
	{
		fdr(data, 12u, 4u);
	}

	internal unsafe static SlMdTextValue* TextValueDataEnd(wq* a, SlMdTextValue* A_0)
	{
		SlMdTextValue* ptr = (SlMdTextValue*)fck((QArrayData*)a);
		// A_0 is ignored; the end is derived from the header count exactly as in
		// FreeTextValueData.
		return (SlMdTextValue*)(*(int*)((int)a + 4) * 12 + (int)ptr);
	}

	internal unsafe static SlMdTextValue* TextValueDataBegin(wq* a, SlMdTextValue* A_0)
	{
		return (SlMdTextValue*)fck((QArrayData*)a);
	}

	internal unsafe static void DeallocateLinkElemData(QArrayData* data)
	{
		// 96 and 8 must match the size and alignment that AllocateLinkElemData passes to fdq for
		// the same block.
		fdr(data, 96u, 8u);
	}

	internal unsafe static SlQMdList_LinkElem* LinkElemDataEnd(wr* a, SlQMdList_LinkElem* A_0)
	{
		SlQMdList_LinkElem* ptr = (SlQMdList_LinkElem*)fck((QArrayData*)a);
		// The end lies count times 96 past the first element, so a count of 0 makes end equal
		// begin.
		return (SlQMdList_LinkElem*)(*(int*)((int)a + 4) * 96 + (int)ptr);
	}

	internal unsafe static SlQMdList_LinkElem* LinkElemDataBegin(wr* a, SlQMdList_LinkElem* A_0)
	{
		// Unlike LinkElemBegin, this works on the data block directly and does not call efl.
		return (SlQMdList_LinkElem*)fck((QArrayData*)a);
	}

	internal unsafe static SlQMdList_LinkElem* LinkElemBegin(we* a)
	{
		efl(a);
		return (SlQMdList_LinkElem*)fck(*(int*)a);
	}

	internal unsafe static SlMdTextValue* TextValueDataPointer(wq* a)
	{
		return (SlMdTextValue*)fck((QArrayData*)a);
	}

	internal unsafe static SlQMdList_LinkElem* LinkElemDataPointer(wr* a)
	{
		return (SlQMdList_LinkElem*)fck((QArrayData*)a);
	}

	internal unsafe static void DestructTextValues(wf* a, SlMdTextValue* from, SlMdTextValue* to)
	{
		// Walks from from to to in 12-byte steps, destroying the QString at offset 8 of each
		// element. The loop stops only on exact equality, so the range must span whole elements.
		if (from != to)
		{
			do
			{
				SlMdTextValue* ptr = from;
				from = (SlMdTextValue*)((int)from + 12);
				fae((QString*)((int)ptr + 8));
			}
			while (from != to);
		}
	}

	internal unsafe static void* DeleteTextValue(SlMdTextValue* a, uint A_0)
	{
		// The element's string is destroyed first. Bit 0 of A_0 then chooses whether the 12-byte
		// element is released too, as in DeleteArchiveSvcCb.
		fae((QString*)((int)a + 8));
		if ((A_0 & 1u) != 0u)
		{
			delete(a, 12u);
		}
		return a;
	}

	internal unsafe static void DestructTextValue(SlMdTextValue* a)
	{
		fae((QString*)((int)a + 8));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLinkElemVectorDetached(we* a)
	{
		// Reads the count with relaxed ordering. A count of 0 or 1 gives true, while 2 or more, or
		// any negative value such as -1, gives false.
		int count = dwf(*(int*)a, memory_order.memory_order_relaxed);
		bool shared = count != 1 && count != 0;
		return !shared;
	}

	internal unsafe static wr* AllocateLinkElemData(uint capacity, ej options)
	{
		// Requests capacity elements of 96 bytes with 8-byte alignment. DeallocateLinkElemData
		// releases such a block with the same pair.
		return (wr*)fdq(96u, 8u, capacity, options);
	}

	internal unsafe static SlQMdList_LinkElem* PassLinkElem(SlQMdList_LinkElem* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void* DeleteFileSvcEx(SlFileSvcEx* a, uint A_0)
	{
		// fgi runs first; bit 0 of A_0 then selects whether the 28-byte block is released.
		fgi(a);
		if ((A_0 & 1u) != 0u)
		{
			delete(a, 28u);
		}
		return a;
	}

	internal unsafe static void SetAlarmlistChangedCallback(TelriVio.SlAeSvcAlarmlistCb* a, TelriVio.OnAlarmlistChangedDelegate A_0)
	{
		// The delegate is rooted in the handle at offset 8 before its function pointer is taken,
		// because a pointer from GetFunctionPointerForDelegate is valid only while the delegate is
		// alive. That handle must already exist, so InitAlarmlistChangedRoot has to run on offset
		// 8 first.
		SetAlarmlistChangedRoot((zf*)((int)a + 8), A_0);
		// The native-callable pointer is written to offset 12, next to the handle that keeps its
		// delegate alive.
		IntPtr functionPointerForDelegate = Marshal.GetFunctionPointerForDelegate<TelriVio.OnAlarmlistChangedDelegate>(A_0);
		*(int*)((int)a + 12) = (int)functionPointerForDelegate;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static zf* SetAlarmlistChangedRoot(zf* a, TelriVio.OnAlarmlistChangedDelegate t)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeAlarmlistChangedRoot(zf* a)
	{
		IntPtr ptr = new IntPtr(*(int*)a);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(int*)a = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static zf* InitAlarmlistChangedRoot(zf* a)
	{
		IntPtr instance = (IntPtr)GCHandle.Alloc(null);
		*(int*)a = (int)instance;
		return a;
	}

	/// <summary>
	/// Each of the three alarm-source handlers here ignores its arguments and does nothing.
	/// </summary>
	internal unsafe static void AlarmSourceEventDefault(TelriVio.SlAeSvcAlarmSourceCb* a, SlAeEvent* rEvent)
	{
	}

	internal unsafe static void AlarmSourceFlagsDefault(TelriVio.SlAeSvcAlarmSourceCb* a, int lFlags)
	{
	}

	internal unsafe static void AlarmSourceFlagsEventDefault(TelriVio.SlAeSvcAlarmSourceCb* a, int lFlags, SlAeEvent* rEvent)
	{
	}

	internal unsafe static SlAeEvent** EventIteratorNext(abj* a)
	{
		// The current position is the int at offset 4. It moves forward one 4-byte slot and the
		// old position is returned, so position P yields P and leaves P + 4.
		int result = *(int*)((int)a + 4);
		*(int*)((int)a + 4) = result + 4;
		return (SlAeEvent**)result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EventIteratorHasPrevious(abj* a)
	{
		// True unless the position at offset 4 equals the value fag returns for the list, which is
		// also what EventListConstBegin stores as the begin.
		return (*(int*)((int)a + 4) != (int)fag((QListData*)a)) ? true : false;
	}

	internal unsafe static abk.const_iterator* EventConstIteratorPostIncrement(abk.const_iterator* a, abk.const_iterator* b, int A_0)
	{
		// Post-increment: b receives the old slot address and a advances by 4. From slot P, the
		// caller gets P while a now holds P + 4.
		int num = *(int*)a;
		abk.Node* ptr = (abk.Node*)num;
		*(int*)a = num + 4;
		*(int*)b = (int)ptr;
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EventConstIteratorNotEqual(abk.const_iterator* a, abk.const_iterator* o)
	{
		return (*(int*)a == *(int*)o) ? false : true;
	}

	internal unsafe static SlAeEvent** EventConstIteratorValue(abk.const_iterator* a)
	{
		// The iterator's int is the address of a slot holding an SlAeEvent pointer; one
		// dereference yields that event pointer.
		return (SlAeEvent**)(*(int*)a);
	}

	internal unsafe static abk.const_iterator* EventListConstBegin(abk* a, abk.const_iterator* b)
	{
		*(int*)b = (int)fag((QListData*)a);
		return b;
	}

	internal unsafe static abk.const_iterator* EventListConstEnd(abk* a, abk.const_iterator* b)
	{
		*(int*)b = (int)faf((QListData*)a);
		return b;
	}

	internal unsafe static abk.const_iterator* InitEventConstIterator(abk.const_iterator* a, abk.Node* n)
	{
		*(int*)a = (int)n;
		return a;
	}

	internal unsafe static SlAeEvent** EventNodeValue(abk.Node* a)
	{
		// A node is the slot itself, so its address is the pointer to the stored SlAeEvent
		// pointer.
		return (SlAeEvent**)((void*)a);
	}

	internal unsafe static void DestructEventIterator(abn* a)
	{
	}

	internal unsafe static void FreeEventListData(abk* a, QListData.Data* d)
	{
		// Hands the block straight to fai. Because DestructEventNodes does nothing, the SlAeEvent
		// objects the slots point to are not released here.
		fai(d);
	}

	internal unsafe static void DestructEventNodes(abk* a, abk.Node* from, abk.Node* to)
	{
	}

	internal unsafe static abk.iterator* EventIteratorIncrement(abk.iterator* a)
	{
		*(int*)a = *(int*)a + 4;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EventIteratorNotEqual(abk.iterator* a, abk.iterator* o)
	{
		// Iterators compare by slot address only.
		return (*(int*)a == *(int*)o) ? false : true;
	}

	internal unsafe static SlAeEvent** EventIteratorValue(abk.iterator* a)
	{
		return (SlAeEvent**)(*(int*)a);
	}

	[SpecialName]
	internal unsafe static abk.iterator* AssignEventIterator(abk.iterator* a, abk.iterator* o)
	{
		*(int*)a = *(int*)o;
		return a;
	}

	internal unsafe static abk.iterator* InitEventIterator(abk.iterator* a)
	{
		*(int*)a = 0;
		return a;
	}

	internal unsafe static int EventListSize(abk* a)
	{
		int result = fbl((QListData*)a);
		return result;
	}

	internal unsafe static abk.iterator* EventListBegin(abk* a, abk.iterator* b)
	{
		// eig is called before the begin position is read, and EventListEnd does the same before
		// reading the end.
		eig(a);
		*(int*)b = (int)fag((QListData*)a);
		return b;
	}

	internal unsafe static abk.iterator* EventListEnd(abk* a, abk.iterator* b)
	{
		eig(a);
		*(int*)b = (int)faf((QListData*)a);
		return b;
	}

	internal unsafe static int EventListCount(abk* a)
	{
		// Same count as EventListSize.
		int result = fbl((QListData*)a);
		return result;
	}

	internal unsafe static void AppendToIntList(xx* a, int* t)
	{
		eir(a, t);
	}

	internal unsafe static void ReleaseSharedVector(acc* a)
	{
		// Same guarded release as ReleaseLinkElemVector, with eip doing the release.
		if (!dwo(*(int*)a))
		{
			eip(a, *(int*)a);
		}
	}

	internal unsafe static void ReleaseCategoryInfoVector(acd* a)
	{
		if (!dwo(*(int*)a))
		{
			// Same guarded release, with ein doing the release.
			ein(a, *(int*)a);
		}
	}

	internal unsafe static SlAeSourceInfo* SourceInfoEnd(abx* a)
	{
		// eij runs first; the end is then begin plus the header count times 12, so an empty vector
		// returns its begin address.
		eij(a);
		ach* ptr = (ach*)(*(int*)a);
		SlAeSourceInfo* ptr2 = (SlAeSourceInfo*)fck((QArrayData*)ptr);
		return (SlAeSourceInfo*)(*(int*)((int)ptr + 4) * 12 + (int)ptr2);
	}

	internal unsafe static SlAeSourceInfo* SourceInfoBegin(abx* a)
	{
		eij(a);
		return (SlAeSourceInfo*)fck(*(int*)a);
	}

	internal unsafe static void ReleaseSourceInfoVector(abx* a)
	{
		if (!dwo(*(int*)a))
		{
			// The release goes through FreeSourceInfoData, which runs fin on every element before
			// freeing the block.
			FreeSourceInfoData(a, (ach*)(*(int*)a));
		}
	}

	internal unsafe static ej* InitAllocationOptions(ej* a, f.du A_0)
	{
		*(int*)a = 0;
		return a;
	}

	internal unsafe static void DestructTrivial(ya* a)
	{
	}

	internal unsafe static SlAeSourceInfo* SourceInfoDataEnd(ach* a, SlAeSourceInfo* A_0)
	{
		SlAeSourceInfo* ptr = (SlAeSourceInfo*)fck((QArrayData*)a);
		return (SlAeSourceInfo*)(*(int*)((int)a + 4) * 12 + (int)ptr);
	}

	internal unsafe static SlAeSourceInfo* SourceInfoDataBegin(ach* a, SlAeSourceInfo* A_0)
	{
		return (SlAeSourceInfo*)fck((QArrayData*)a);
	}

	internal unsafe static abk.iterator* InitEventIterator(abk.iterator* a, abk.Node* n)
	{
		*(int*)a = (int)n;
		return a;
	}

	internal unsafe static SlAeSourceInfo* SourceInfoDataPointer(ach* a)
	{
		return (SlAeSourceInfo*)fck((QArrayData*)a);
	}

	internal unsafe static SlAeSourceInfo* SourceInfoAt(abx* a, int i)
	{
		eij(a);
		// eij runs first and i is not bounds-checked; i = 4 gives 48 bytes past the first element.
		return (SlAeSourceInfo*)((int)fck(*(int*)a) + i * 12);
	}

	internal unsafe static void FreeSourceInfoData(abx* a, ach* d)
	{
		SlAeSourceInfo* b;
		SlAeSourceInfo* ptr = (SlAeSourceInfo*)fck((QArrayData*)d);
		SlAeSourceInfo* ptr2 = (SlAeSourceInfo*)(*(int*)((int)d + 4) * 12 + (int)ptr);
		b = (SlAeSourceInfo*)fck((QArrayData*)d);
		if (b != ptr2)
		{
			do
			{
				SlAeSourceInfo* ptr4 = b;
				b = (SlAeSourceInfo*)((int)b + 12);
				// fin runs on each 12-byte element, in the same place as the QString teardown in
				// FreeTextValueData.
				fin(ptr4);
			}
			while (b != ptr2);
		}
		// Uses the same size and alignment pair as the text-value block, since both element types
		// are 12 bytes.
		fdr((QArrayData*)d, 12u, 4u);
	}

	internal unsafe static SlAeCategoryInfo* CategoryInfoAt(acd* a, int i)
	{
		ejq(a);
		acg* ptr = (acg*)(*(int*)a);
		// Category-info elements are 8 bytes apart and are reached after ejq runs; i = 5 lands 40
		// bytes past the first element.
		return (SlAeCategoryInfo*)(i * 8 + (int)fck((QArrayData*)ptr));
	}
}
