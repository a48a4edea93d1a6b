/*
 * Supports a module with a native part and a managed part: it reports the module's load phase from
 * shared reason and startup fields, resets status fields, runs exit callbacks under a shared
 * counter, and stores managed objects in native memory as 32-bit GCHandle values. One handle-slot
 * pattern repeats for many slot types. A slot's first four bytes get a handle with a null target
 * (dhx, djb, dko and the like), are retargeted to a string or delegate (dhz, djd, dkq), are read
 * back (dia), and are finally freed and zeroed (dhy, djc, dkp). A lazily created lock object,
 * counted in agh, backs the Monitor helpers and the setup of the exit lists. List helpers walk
 * native arrays of four-byte nodes backward, calling efy on each node and then freeing the block
 * with qFree.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using h;
using TelriVio;

internal partial class NativeHalf
{
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dgq()
	{
		// uint.MaxValue is the sentinel compared against here; any other recorded reason makes
		// this true.
		return __native_dllmain_reason != uint.MaxValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dgr()
	{
		return __native_dllmain_reason == 1u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dgs()
	{
		return __native_dllmain_reason == 0u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dgt()
	{
		return __native_vcclrit_reason != uint.MaxValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dgu()
	{
		// False only when the dllmain reason is exactly 0 or 1 and the vcclrit reason is still
		// uint.MaxValue. For example, reason 2 gives true, and reason 1 with vcclrit at MaxValue
		// gives false.
		return __native_dllmain_reason == uint.MaxValue || __native_vcclrit_reason != uint.MaxValue || (__native_dllmain_reason != 1u && __native_dllmain_reason != 0u);
	}

	internal static unsafe int dgv(void* cookie)
	{
		// The cookie is never read and the result is always 0.
		GC.KeepAlive(2147483647);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dgy()
	{
		// True either when dgw holds and afo is clear, or when dgx holds, afq is clear and native
		// startup is still uninitialized. dhq clears afo and afq, which lets this become true
		// again.
		return (dgw() && !afo) || (dgx() && !afq && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dgz()
	{
		return afp;
	}

	internal static unsafe void dhb()
	{
		// dhs does its exit work only while afg is nonzero, so clearing afg makes later dhs calls
		// do nothing.
		afg = 0;
	}

	internal static unsafe void dhc()
	{
		// Clearing aew re-arms dhs: its Interlocked.Exchange from 0 to 1 lets exactly one call
		// through until aew is cleared again.
		aew = 0;
	}

	internal static unsafe void dhd()
	{
		afb = false;
	}

	internal static unsafe void dhe()
	{
		// dhe to dhh each put a single Progress.State field back to NOT and touch nothing else.
		afj = Progress.State.NOT;
	}

	internal static unsafe void dhf()
	{
		afe = Progress.State.NOT;
	}

	internal static unsafe void dhg()
	{
		afm = Progress.State.NOT;
	}

	internal static unsafe void dhh()
	{
		aez = Progress.State.NOT;
	}

	internal static unsafe void dhj(LanguageSupport* _this)
	{
		// The message goes into _this's handle slot before dha runs; dia returns this text
		// afterwards, and dhu's catch passes dia's result to efq.
		dhz((dh*)_this, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		dha();
	}

	[DebuggerStepThrough]
	internal static unsafe void dhn(LanguageSupport* _this)
	{
		dhz((dh*)_this, "The C++ module failed to load during registration for the unload events.\n");
		// dhs is wrapped as an EventHandler and handed to eft, after the slot message has been
		// changed to describe this step.
		eft(new EventHandler(dhs));
	}

	internal static void dhp()
	{
		_app_exit_callback();
	}

	internal static unsafe int dhq(void* cookie)
	{
		// The exit callback runs first. The C runtime is torn down only if afz was set, and afz is
		// then cleared, so a second call skips _cexit.
		_exit_callback();
		afo = false;
		if (afz)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			afz = false;
		}
		afq = false;
		return 0;
	}

	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void dhs(object source, EventArgs arguments)
	{
		// Both conditions must hold: afg is nonzero and this caller is the first to swap aew from
		// 0 to 1. The counter afr is decremented before the callback, and dhr runs only for the
		// call that takes it to zero (afr 2 gives 1 and no dhr; afr 1 gives 0 and dhr runs).
		if (afg != 0 && 0 == Interlocked.Exchange(ref aew, 1))
		{
			bool num = 0 == Interlocked.Decrement(ref afr);
			_app_exit_callback();
			if (num)
			{
				dhr();
			}
		}
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal static unsafe void dht(LanguageSupport* _localthis, Exception innerException)
	{
		try
		{
			// Same decrement, callback and dhr sequence as dhs, but any exception raised here is
			// passed to efs together with innerException; the untyped catch passes null instead.
			bool num = 0 == Interlocked.Decrement(ref afr);
			dhp();
			if (num)
			{
				dhr();
			}
		}
		catch (Exception ex)
		{
			efs(innerException, ex);
		}
		catch
		{
			efs(innerException, null);
		}
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void dhu(LanguageSupport* _this)
	{
		// flag records whether afr has been raised, so the catch blocks undo the count only when
		// it was taken.
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			dhz((dh*)_this, "The C++ module failed to load.\n");
			// The increment and the flag are set inside the finally of an empty try within a
			// constrained region, so a thread abort cannot separate them and flag is true exactly
			// when afr went up.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref afr);
				flag = true;
			}
			// dho runs only after the counter is raised; any failure in it reaches the catches
			// below.
			dho(_this);
		}
		catch (Exception ex)
		{
			if (flag)
			{
				dht(_this, ex);
			}
			// The text reported is whatever message the slot holds when the failure happens, read
			// back through dia.
			efq(dia((dh*)_this), ex);
		}
		catch
		{
			// This catches thrown objects that are not Exception. It does the same unwinding but
			// has no exception to pass on.
			if (flag)
			{
				dht(_this, null);
			}
			efq(dia((dh*)_this), (Exception)null);
		}
	}

	internal static unsafe LanguageSupport* dhv(LanguageSupport* _this)
	{
		// Allocates the handle slot in place and returns the same pointer, so the call can be
		// chained.
		dhx((dh*)_this);
		return _this;
	}

	internal static unsafe void dhw(LanguageSupport* _this)
	{
		dhy((dh*)_this);
	}

	/// <summary>
	/// Allocates a GCHandle whose target is null and stores its value as an int in the first four
	/// bytes of _this. Every later setter or reader on this slot depends on this step having run.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe dh* dhx(dh* _this)
	{
		*(int*)_this = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe void dhy(dh* _this)
	{
		// The slot is converted back into a GCHandle, freed, and then zeroed; it must be allocated
		// again before any further use.
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)_this = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe dh* dhz(dh* _this, string t)
	{
		// Only the target changes, so the handle value stored in native memory stays the same
		// while the string it refers to is replaced.
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return _this;
	}

	internal static unsafe string dia(dh* _this)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		// Returns null when the target is null. The cast throws if the target holds something that
		// is not a string.
		return (string)gCHandle.Target;
	}

	[DebuggerStepThrough]
	internal static unsafe ValueType dic()
	{
		// An agg of zero gives null. Otherwise agg's value is converted with GCHandle.FromIntPtr,
		// and the resulting handle is returned boxed.
		if (agg == null)
		{
			return null;
		}
		IntPtr intPtr = new IntPtr(agg);
		return (ValueType)GCHandle.FromIntPtr(intPtr);
	}

	[DebuggerStepThrough]
	internal static unsafe void did(object value)
	{
		// agg is cleared before die stores the new value.
		agg = 0;
		die(value);
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dih()
	{
		return dif() != null;
	}

	[DebuggerStepThrough]
	internal static unsafe void dii()
	{
		// The lock object is created only once. Creating it resets agh to 0, so the first call
		// leaves agh at 1 and a second call leaves it at 2.
		if (!dih())
		{
			object value = new object();
			agg = 0;
			die(value);
			agh = 0;
		}
		agh++;
	}

	[DebuggerStepThrough]
	internal static unsafe void dij()
	{
		// Pairs with dii; dig runs once agh has been decremented back to 0.
		agh--;
		if (agh == 0)
		{
			dig();
		}
	}

	[DebuggerStepThrough]
	internal static unsafe void dik()
	{
		// Requires the lock object to exist (see dii); Monitor.Enter throws if dif() returns null.
		Monitor.Enter(dif());
	}

	[DebuggerStepThrough]
	internal static unsafe void dil()
	{
		Monitor.Exit(dif());
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dim()
	{
		// Unlike dik, this enters only when the lock object exists and reports whether it did, so
		// the caller knows whether to exit with din.
		bool result = false;
		if (dih())
		{
			Monitor.Enter(dif());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool din()
	{
		bool result = false;
		if (dih())
		{
			Monitor.Exit(dif());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dio()
	{
		// dii has the side effect of raising agh, and that count must later be released with dij
		// or dip.
		dii();
		return dih();
	}

	[DebuggerStepThrough]
	internal static unsafe void dip()
	{
		// Same as dij: one decrement of agh, and dig runs when the count reaches 0.
		agh--;
		if (agh == 0)
		{
			dig();
		}
	}

	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		int result = 0;
		// 128 bytes hold 32 entries of four bytes each, which is why agd is 32. The begin and end
		// pointers start out equal, meaning the list is empty. Returns 0 without allocating if dio
		// reports no lock object.
		if (dio())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			age = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			agf = age;
			agd = 32u;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		// Same setup as _initatexit_m for the app-domain list, except that the result is 1 whether
		// or not anything was allocated.
		if (dio())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static unsafe ModuleHandle diq()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> dir(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = diq();
		// The pointer's value is used as a metadata token, cast to int and resolved within this
		// module to get the method's native entry point.
		IntPtr functionPointer = moduleHandle.ResolveMethodHandle((int)methodToken).GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where)
	{
		// Placement form: no memory is allocated, the size is ignored, and the given address comes
		// back unchanged.
		return _Where;
	}

	internal static unsafe void delete(void* a, void* b)
	{
	}

	internal static unsafe void dit(SlArchiveSvcNotifierCallbackInterface* _this, SlSpFunctionCall_Enum enumCallState, SlSpFunctionId_Enum enumFunctionId, QString* rstrInfo)
	{
	}

	internal static unsafe void dix(SlArchiveNotifierCb* cb, OnNotifyDelegate callback)
	{
		// The slot at cb+4 is retargeted to the delegate, which keeps it reachable while native
		// code holds the function pointer written at cb+8. The pointer from
		// GetFunctionPointerForDelegate does not by itself keep the delegate alive.
		IntPtr intPtr = new IntPtr(*(int*)((byte*)cb + 4));
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = callback;
		IntPtr functionPointerForDelegate = Marshal.GetFunctionPointerForDelegate((Delegate)callback);
		*(int*)((byte*)cb + 8) = functionPointerForDelegate.ToInt32();
	}

	[SpecialName]
	internal static unsafe dx* diz(dx* _param0, dx* _param1)
	{
		*(int*)_param0 = *(int*)_param1;
		// Copies the first four bytes of _param1 into _param0 and returns _param0, in the manner
		// of an assignment operator.
		return _param0;
	}

	[DebuggerStepThrough]
	internal static unsafe es* djb(es* _this)
	{
		*(int*)_this = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe void djc(es* _this)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)_this = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe es* djd(es* _this, OnNotifyDelegate t)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return _this;
	}

	/// <summary>
	/// Node addresses are computed as the block base plus 20 plus index times 4. The begin index is
	/// read at offset 8 and the end index at offset 12. With begin 2 and end 5, the walk starts at
	/// byte 40 and calls efy at 36, 32 and 28, so three nodes are released, last to first. The
	/// block is freed only when efw returns false for the first int.
	/// </summary>
	internal static unsafe void dje(eq* _this)
	{
		if (!efw(*(int*)_this))
		{
			void* ptr = *(void**)_this;
			eq.Node* ptr2 = (eq.Node*)((byte*)ptr + (*(int*)((byte*)ptr + 12)) * 4 + 20);
			eq.Node* ptr3 = (eq.Node*)((byte*)ptr + (long)(*(int*)((byte*)ptr + 8)) * 4 + 20);
			if (ptr2 != ptr3)
			{
				do
				{
					ptr2 = (eq.Node*)((byte*)ptr2 - 4);
					efy((QString*)ptr2);
				}
				while (ptr2 != ptr3);
			}
			qFree(ptr);
		}
	}

	internal static unsafe void djg(eq* _this, QListData.Data* d)
	{
		// Same backward walk and free as dje, but there is no efw check and the block is given
		// directly.
		eq.Node* ptr = (eq.Node*)((byte*)d + (*(int*)((byte*)d + 12)) * 4 + 20);
		eq.Node* ptr2 = (eq.Node*)((byte*)d + (long)(*(int*)((byte*)d + 8)) * 4 + 20);
		if (ptr != ptr2)
		{
			do
			{
				ptr = (eq.Node*)((byte*)ptr - 4);
				efy((QString*)ptr);
			}
			while (ptr != ptr2);
		}
		qFree(d);
	}

	internal static unsafe void* dji(QString* _this, uint flags)
	{
		// Bit 0 of flags decides whether delete also runs after efy; either way the same pointer
		// is returned.
		efy(_this);
		if ((flags & 1) != 0)
		{
			delete(_this);
		}
		return _this;
	}

	internal static unsafe void djj(eq* _this, eq.Node* from, eq.Node* to)
	{
		// Releases the nodes in [from, to) from the last one back to from; an empty range does
		// nothing.
		if (from != to)
		{
			do
			{
				to = (eq.Node*)((byte*)to - 4);
				efy((QString*)to);
			}
			while (to != from);
		}
	}

	internal static void djp()
	{
	}

	/// <summary>
	/// cb holds 15 handle slots at offsets 4 through 60 and 15 function pointers at offsets 64
	/// through 120, each pointer stored 60 bytes after its slot (for example onError uses slot 28
	/// and pointer 88). The first six go through the typed setters and the rest are set inline with
	/// the same effect. Every slot must already hold an allocated handle.
	/// </summary>
	internal static unsafe void djy(SlArchiveSvcCb* cb, OnCompletedArchiveSvcDelegate onCompleted, OnListCompletedArchiveSvcDelegate onListCompleted, OnInputListCompletedArchiveSvcDelegate onInputListCompleted, OnCanceledArchiveSvcDelegate onCanceled, OnProgressArchiveSvcDelegate onProgress, OnInfoArchiveSvcDelegate onInfo, OnErrorArchiveSvcDelegate onError, OnDescriptionwarningArchiveSvcDelegate onDescWarning, OnAskOverwriteArchiveSvcDelegate onAskOverwrite, OnAskReadArchiveArchiveSvcDelegate onAskRead, OnAskEventArchiveSvcDelegate onAskEvent, OnAskNckVersionTypeArchiveSvcDelegate onAskNckVers, OnAskNewAbsFileArchiveSvcDelegate onAskNewAbsFile, OnModifiedGUDsArchiveSvcDelegate onModifiedGUDs, OnEntryListCompletedArchiveSvcDelegate onEntryListCompleted)
	{
		dkq((gv*)((byte*)cb + 4), onCompleted);
		IntPtr intPtr = Marshal.GetFunctionPointerForDelegate(onCompleted);
		*(int*)((byte*)cb + 64) = intPtr.ToInt32();
		dkt((gw*)((byte*)cb + 8), onListCompleted);
		IntPtr intPtr2 = Marshal.GetFunctionPointerForDelegate(onListCompleted);
		*(int*)((byte*)cb + 68) = intPtr2.ToInt32();
		dkw((gx*)((byte*)cb + 12), onInputListCompleted);
		IntPtr intPtr3 = Marshal.GetFunctionPointerForDelegate(onInputListCompleted);
		*(int*)((byte*)cb + 72) = intPtr3.ToInt32();
		dkz((gy*)((byte*)cb + 16), onCanceled);
		IntPtr intPtr4 = Marshal.GetFunctionPointerForDelegate(onCanceled);
		*(int*)((byte*)cb + 76) = intPtr4.ToInt32();
		dlc((gz*)((byte*)cb + 20), onProgress);
		IntPtr intPtr5 = Marshal.GetFunctionPointerForDelegate(onProgress);
		*(int*)((byte*)cb + 80) = intPtr5.ToInt32();
		dlf((ha*)((byte*)cb + 24), onInfo);
		IntPtr intPtr6 = Marshal.GetFunctionPointerForDelegate(onInfo);
		*(int*)((byte*)cb + 84) = intPtr6.ToInt32();
		IntPtr intPtr7 = new IntPtr(*(int*)((byte*)cb + 28));
		GCHandle gCHandle = (GCHandle)intPtr7;
		gCHandle.Target = onError;
		IntPtr functionPointerForDelegate = Marshal.GetFunctionPointerForDelegate(onError);
		*(int*)((byte*)cb + 88) = functionPointerForDelegate.ToInt32();
		IntPtr intPtr8 = new IntPtr(*(int*)((byte*)cb + 32));
		GCHandle gCHandle2 = (GCHandle)intPtr8;
		gCHandle2.Target = onDescWarning;
		IntPtr functionPointerForDelegate2 = Marshal.GetFunctionPointerForDelegate(onDescWarning);
		*(int*)((byte*)cb + 92) = functionPointerForDelegate2.ToInt32();
		IntPtr intPtr9 = new IntPtr(*(int*)((byte*)cb + 36));
		GCHandle gCHandle3 = (GCHandle)intPtr9;
		gCHandle3.Target = onAskOverwrite;
		IntPtr functionPointerForDelegate3 = Marshal.GetFunctionPointerForDelegate(onAskOverwrite);
		*(int*)((byte*)cb + 96) = functionPointerForDelegate3.ToInt32();
		IntPtr intPtr10 = new IntPtr(*(int*)((byte*)cb + 40));
		GCHandle gCHandle4 = (GCHandle)intPtr10;
		gCHandle4.Target = onAskRead;
		IntPtr functionPointerForDelegate4 = Marshal.GetFunctionPointerForDelegate(onAskRead);
		*(int*)((byte*)cb + 100) = functionPointerForDelegate4.ToInt32();
		IntPtr intPtr11 = new IntPtr(*(int*)((byte*)cb + 44));
		GCHandle gCHandle5 = (GCHandle)intPtr11;
		gCHandle5.Target = onAskEvent;
		IntPtr functionPointerForDelegate5 = Marshal.GetFunctionPointerForDelegate(onAskEvent);
		*(int*)((byte*)cb + 104) = functionPointerForDelegate5.ToInt32();
		IntPtr intPtr12 = new IntPtr(*(int*)((byte*)cb + 48));
		GCHandle gCHandle6 = (GCHandle)intPtr12;
		gCHandle6.Target = onAskNckVers;
		IntPtr functionPointerForDelegate6 = Marshal.GetFunctionPointerForDelegate(onAskNckVers);
		*(int*)((byte*)cb + 108) = functionPointerForDelegate6.ToInt32();
		IntPtr intPtr13 = new IntPtr(*(int*)((byte*)cb + 52));
		GCHandle gCHandle7 = (GCHandle)intPtr13;
		gCHandle7.Target = onAskNewAbsFile;
		IntPtr functionPointerForDelegate7 = Marshal.GetFunctionPointerForDelegate(onAskNewAbsFile);
		*(int*)((byte*)cb + 112) = functionPointerForDelegate7.ToInt32();
		IntPtr intPtr14 = new IntPtr(*(int*)((byte*)cb + 56));
		GCHandle gCHandle8 = (GCHandle)intPtr14;
		gCHandle8.Target = onModifiedGUDs;
		IntPtr functionPointerForDelegate8 = Marshal.GetFunctionPointerForDelegate(onModifiedGUDs);
		*(int*)((byte*)cb + 116) = functionPointerForDelegate8.ToInt32();
		IntPtr intPtr15 = new IntPtr(*(int*)((byte*)cb + 60));
		GCHandle gCHandle9 = (GCHandle)intPtr15;
		gCHandle9.Target = onEntryListCompleted;
		IntPtr functionPointerForDelegate9 = Marshal.GetFunctionPointerForDelegate(onEntryListCompleted);
		*(int*)((byte*)cb + 120) = functionPointerForDelegate9.ToInt32();
	}

	/// <summary>
	/// dko to dlq repeat the slot pattern for each slot type: allocate with a null target, free and
	/// zero, or retarget to the matching delegate type.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe gv* dko(gv* _this)
	{
		*(int*)_this = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe void dkp(gv* _this)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)_this = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe gv* dkq(gv* _this, OnCompletedArchiveSvcDelegate t)
	{
		// Retargeting keeps the delegate reachable for native callers without changing the handle
		// value stored in the slot.
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe gw* dkr(gw* _this)
	{
		*(int*)_this = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe void dks(gw* _this)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)_this = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe gw* dkt(gw* _this, OnListCompletedArchiveSvcDelegate t)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe gx* dku(gx* _this)
	{
		*(int*)_this = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe void dkv(gx* _this)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)_this = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe gx* dkw(gx* _this, OnInputListCompletedArchiveSvcDelegate t)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe gy* dkx(gy* _this)
	{
		*(int*)_this = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe void dky(gy* _this)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)_this = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe gy* dkz(gy* _this, OnCanceledArchiveSvcDelegate t)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe gz* dla(gz* _this)
	{
		*(int*)_this = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe void dlb(gz* _this)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)_this = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe gz* dlc(gz* _this, OnProgressArchiveSvcDelegate t)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe ha* dld(ha* _this)
	{
		*(int*)_this = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe void dle(ha* _this)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)_this = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe ha* dlf(ha* _this, OnInfoArchiveSvcDelegate t)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe hb* dlg(hb* _this)
	{
		*(int*)_this = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe void dlh(hb* _this)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)_this = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe hb* dli(hb* _this, OnErrorArchiveSvcDelegate t)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe hc* dlj(hc* _this)
	{
		*(int*)_this = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe void dlk(hc* _this)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)_this = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe hc* dll(hc* _this, OnDescriptionwarningArchiveSvcDelegate t)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe hd* dlm(hd* _this)
	{
		*(int*)_this = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe void dln(hd* _this)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)_this = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe hd* dlo(hd* _this, OnAskOverwriteArchiveSvcDelegate t)
	{
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe he* dlp(he* _this)
	{
		*(int*)_this = ((IntPtr)GCHandle.Alloc(null)).ToInt32();
		return _this;
	}

	[DebuggerStepThrough]
	internal static unsafe void dlq(he* _this)
	{
		// After this the slot holds 0, so the matching dlp must run again before any setter reads
		// the slot.
		IntPtr intPtr = new IntPtr(*(int*)_this);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)_this = 0;
	}
}
