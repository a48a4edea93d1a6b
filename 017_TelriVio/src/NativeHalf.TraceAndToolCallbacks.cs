/*
 * Low-level helpers that work on native memory at fixed byte offsets. One group sizes and
 * allocates QVectorData blocks through ejf, and calls qBadAlloc when ejf returns null. Another
 * group manages GCHandles stored as 32-bit ints inside native structs: a holder first gets a
 * handle with no target, its target is later set to a managed delegate, and at the end the handle
 * is freed and its slot zeroed, so these steps must run in that order. The rest destroys
 * tool-management objects and reads, copies and indexes SlToolInfo lists whose entries lie 16
 * bytes apart.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class NativeHalf
{
	/// <summary>
	/// Asks for a 16-byte header followed by 4 bytes per element, aligned to 4, so alloc 10
	/// requests 56 bytes.
	/// </summary>
	internal static unsafe QVectorData* ecq(ach* vector, int alloc)
	{
		QVectorData* data = (QVectorData*)ejf(alloc * 4 + 16, 4);
		if (data == null)
		{
			qBadAlloc();
		}
		return data;
	}

	/// <summary>
	/// Sized the same way as ecq: 4-byte elements after a 16-byte header.
	/// </summary>
	internal static unsafe QVectorData* ecs(acj* vector, int alloc)
	{
		QVectorData* data = (QVectorData*)ejf(alloc * 4 + 16, 4);
		if (data == null)
		{
			qBadAlloc();
		}
		return data;
	}

	internal static unsafe QVectorData* ecu(acl* vector, int alloc)
	{
		QVectorData* data = (QVectorData*)ejf(alloc * 4 + 16, 4);
		if (data == null)
		{
			qBadAlloc();
		}
		return data;
	}

	/// <summary>
	/// Returns the fixed value 17 whatever vector is passed; ecy below does the same with 32.
	/// </summary>
	internal static unsafe int ecx(acp* vector)
	{
		return 17;
	}

	internal static unsafe int ecy(jh* vector)
	{
		return 32;
	}

	internal static unsafe QVectorData* ecz(acp* vector, int alloc)
	{
		// Asks for one byte per element after the 16-byte header, so alloc 10 requests 26 bytes.
		QVectorData* data = (QVectorData*)ejf(alloc + 16, 4);
		if (data == null)
		{
			qBadAlloc();
		}
		return data;
	}

	internal static unsafe QVectorData* eda(jh* vector, int alloc)
	{
		// Reserves alloc + 1 slots of 16 bytes with 8-byte alignment, so the header takes one
		// slot; alloc 3 requests 64 bytes.
		QVectorData* data = (QVectorData*)ejf((alloc + 1) * 16, 8);
		if (data == null)
		{
			qBadAlloc();
		}
		return data;
	}

	/// <summary>
	/// Puts three delegates into the events struct. The GCHandles already stored at offsets 12, 16
	/// and 20 get the delegates as targets, which keeps the delegates reachable. Function pointers
	/// for the same delegates are then written to offsets 24, 28 and 32. Those handles must exist
	/// before this runs, because each stored int is cast straight back to a GCHandle.
	/// </summary>
	internal static unsafe void ede(TelriVio.SlTraceSessEvents* events, TelriVio.SlTraceSessEventsNewState newState, TelriVio.SlTraceSessEventsNewXmlData newXmlData, TelriVio.SlTraceSessEventsNewBinData newBinData)
	{
		IntPtr stateHandlePtr = new IntPtr((void*)(*(int*)((nint)events + 12)));
		GCHandle stateHandle = (GCHandle)stateHandlePtr;
		stateHandle.Target = newState;
		IntPtr xmlDataHandlePtr = new IntPtr((void*)(*(int*)((nint)events + 16)));
		GCHandle xmlDataHandle = (GCHandle)xmlDataHandlePtr;
		xmlDataHandle.Target = newXmlData;
		IntPtr binDataHandlePtr = new IntPtr((void*)(*(int*)((nint)events + 20)));
		GCHandle binDataHandle = (GCHandle)binDataHandlePtr;
		binDataHandle.Target = newBinData;
		// Targets are set before any pointer is written, so by the time a pointer slot becomes
		// nonzero its delegate is already held by a handle.
		IntPtr stateFunction = Marshal.GetFunctionPointerForDelegate(newState);
		*(int*)((nint)events + 24) = (int)stateFunction.ToPointer();
		IntPtr xmlDataFunction = Marshal.GetFunctionPointerForDelegate(newXmlData);
		*(int*)((nint)events + 28) = (int)xmlDataFunction.ToPointer();
		IntPtr binDataFunction = Marshal.GetFunctionPointerForDelegate(newBinData);
		*(int*)((nint)events + 32) = (int)binDataFunction.ToPointer();
	}

	/// <summary>
	/// Undoes ede. A handle's target is cleared only when its matching pointer slot is nonzero, and
	/// then all three pointer slots are zeroed. The handles themselves are not freed here.
	/// </summary>
	internal static unsafe void edf(TelriVio.SlTraceSessEvents* events)
	{
		if (*(int*)((nint)events + 24) != 0)
		{
			IntPtr stateHandlePtr = new IntPtr((void*)(*(int*)((nint)events + 12)));
			GCHandle stateHandle = (GCHandle)stateHandlePtr;
			stateHandle.Target = null;
		}
		if (*(int*)((nint)events + 28) != 0)
		{
			IntPtr xmlDataHandlePtr = new IntPtr((void*)(*(int*)((nint)events + 16)));
			GCHandle xmlDataHandle = (GCHandle)xmlDataHandlePtr;
			xmlDataHandle.Target = null;
		}
		if (*(int*)((nint)events + 32) != 0)
		{
			IntPtr binDataHandlePtr = new IntPtr((void*)(*(int*)((nint)events + 20)));
			GCHandle binDataHandle = (GCHandle)binDataHandlePtr;
			binDataHandle.Target = null;
		}
		*(int*)((nint)events + 24) = 0;
		*(int*)((nint)events + 28) = 0;
		*(int*)((nint)events + 32) = 0;
	}

	/// <summary>
	/// Stores a new GCHandle with no target in the holder's first int; edn later sets its target
	/// and edm frees it.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe ads* edl(ads* holder)
	{
		*(int*)holder = (int)((IntPtr)GCHandle.Alloc(null)).ToPointer();
		return holder;
	}

	[DebuggerStepThrough]
	internal static unsafe void edm(ads* holder)
	{
		// Freeing the handle and then zeroing the slot leaves the holder with no handle, so edn
		// must not be called on it afterwards.
		IntPtr handlePtr = new IntPtr((void*)(*(int*)holder));
		((GCHandle)handlePtr).Free();
		*(int*)holder = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe ads* edn(ads* holder, TelriVio.SlTraceSessEventsNewState callback)
	{
		// Replaces the target of the existing handle; the handle value kept in the holder does not
		// change.
		IntPtr handlePtr = new IntPtr((void*)(*(int*)holder));
		GCHandle handle = (GCHandle)handlePtr;
		handle.Target = callback;
		return holder;
	}

	/// <summary>
	/// Same allocate, free and set pattern as edl, edm and edn, here for the XML-data delegate.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe adt* edo(adt* holder)
	{
		*(int*)holder = (int)((IntPtr)GCHandle.Alloc(null)).ToPointer();
		return holder;
	}

	[DebuggerStepThrough]
	internal static unsafe void edp(adt* holder)
	{
		IntPtr handlePtr = new IntPtr((void*)(*(int*)holder));
		((GCHandle)handlePtr).Free();
		*(int*)holder = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe adt* edq(adt* holder, TelriVio.SlTraceSessEventsNewXmlData callback)
	{
		IntPtr handlePtr = new IntPtr((void*)(*(int*)holder));
		GCHandle handle = (GCHandle)handlePtr;
		handle.Target = callback;
		return holder;
	}

	/// <summary>
	/// Same handle pattern again, for the binary-data delegate.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe adu* edr(adu* holder)
	{
		*(int*)holder = (int)((IntPtr)GCHandle.Alloc(null)).ToPointer();
		return holder;
	}

	[DebuggerStepThrough]
	internal static unsafe void eds(adu* holder)
	{
		IntPtr handlePtr = new IntPtr((void*)(*(int*)holder));
		((GCHandle)handlePtr).Free();
		*(int*)holder = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe adu* edt(adu* holder, TelriVio.SlTraceSessEventsNewBinData callback)
	{
		IntPtr handlePtr = new IntPtr((void*)(*(int*)holder));
		GCHandle handle = (GCHandle)handlePtr;
		handle.Target = callback;
		return holder;
	}

	/// <summary>
	/// Same handle pattern, for the status-changed delegate.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe aeh* eei(aeh* holder)
	{
		*(int*)holder = (int)((IntPtr)GCHandle.Alloc(null)).ToPointer();
		return holder;
	}

	[DebuggerStepThrough]
	internal static unsafe void eej(aeh* holder)
	{
		IntPtr handlePtr = new IntPtr((void*)(*(int*)holder));
		((GCHandle)handlePtr).Free();
		*(int*)holder = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe aeh* eek(aeh* holder, TelriVio.OnStatusChangedDelegate callback)
	{
		IntPtr handlePtr = new IntPtr((void*)(*(int*)holder));
		GCHandle handle = (GCHandle)handlePtr;
		handle.Target = callback;
		return holder;
	}

	/// <summary>
	/// Same handle pattern, for the MCP request delegate.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe aen* eeu(aen* holder)
	{
		*(int*)holder = (int)((IntPtr)GCHandle.Alloc(null)).ToPointer();
		return holder;
	}

	[DebuggerStepThrough]
	internal static unsafe void eev(aen* holder)
	{
		IntPtr handlePtr = new IntPtr((void*)(*(int*)holder));
		((GCHandle)handlePtr).Free();
		*(int*)holder = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe aen* eew(aen* holder, TelriVio.McpRequestAstServiceDelegate callback)
	{
		IntPtr handlePtr = new IntPtr((void*)(*(int*)holder));
		GCHandle handle = (GCHandle)handlePtr;
		handle.Target = callback;
		return holder;
	}

	/// <summary>
	/// Runs the destructor, then frees the memory only when bit 0 of flags is set. Flags 0 destroys
	/// in place and flags 1 also deletes; the pointer is returned either way.
	/// </summary>
	internal static unsafe void* eex(TelriVio.SlToolMngmntSvcWrapperCb* callback, uint flags)
	{
		DestructSlToolMngmntSvcWrapperCb(callback);
		if ((flags & 1u) != 0)
		{
			delete(callback);
		}
		return callback;
	}

	/// <summary>
	/// Uses the same destroy-then-optionally-delete rule as eex, for the service object.
	/// </summary>
	internal static unsafe void* eey(SlToolMngmntSvc* service, uint flags)
	{
		DestructSlToolMngmntSvc(service);
		if ((flags & 1u) != 0)
		{
			delete(service);
		}
		return service;
	}

	/// <summary>
	/// Calls euw on the string member at offset 4 of the tool info.
	/// </summary>
	internal static unsafe void efa(SlToolInfo* info)
	{
		euw((SlString*)((nint)info + 4));
	}

	/// <summary>
	/// The element count is the int stored at offset 8 of the list.
	/// </summary>
	internal static unsafe int efc(aeo* list)
	{
		return *(int*)((nint)list + 8);
	}

	/// <summary>
	/// Returns the entry at data + index * 16. It returns null when the buffer pointer is zero or
	/// the index lies outside 0 to count - 1. For example, index 2 of a list whose buffer is at
	/// 0x1000 gives 0x1020.
	/// </summary>
	internal static unsafe SlToolInfo* efd(aeo* list, int index)
	{
		uint data = (uint)(*(int*)list);
		if (data != 0 && index < *(int*)((nint)list + 8) && index > -1)
		{
			return (SlToolInfo*)(index * 16 + (int)data);
		}
		return null;
	}

	/// <summary>
	/// Builds list as a copy of other. The three header ints are zeroed first so list starts empty,
	/// then each of other's entries is appended in order through efo.
	/// </summary>
	[SpecialName]
	internal static unsafe aeo* efn(aeo* list, aeo* other)
	{
		*(int*)list = 0;
		*(int*)((nint)list + 4) = 0;
		*(int*)((nint)list + 8) = 0;
		int count = *(int*)((nint)other + 8);
		int index = 0;
		if (0 < count)
		{
			// offset always equals index * 16, so each address matches the one efd would compute.
			int offset = 0;
			do
			{
				uint data = (uint)(*(int*)other);
				SlToolInfo* item;
				if (data != 0 && index < *(int*)((nint)other + 8) && index > -1)
				{
					item = (SlToolInfo*)(offset + (int)data);
				}
				else
				{
					item = null;
				}
				efo(list, item);
				index++;
				offset += 16;
			}
			while (index < count);
		}
		return list;
	}

	/// <summary>
	/// Calls euv on the string member at offset 4 and returns the same pointer.
	/// </summary>
	internal static unsafe SlToolInfo* eez(SlToolInfo* info)
	{
		euv((SlString*)((nint)info + 4));
		return info;
	}

	/// <summary>
	/// Copies the two leading ints and the two trailing ints raw, but copies the string at offset 4
	/// through CopySlString so that it is handled as a string rather than by raw bytes.
	/// </summary>
	internal static unsafe SlToolInfo* efp(SlToolInfo* target, SlToolInfo* source)
	{
		*(int*)target = *(int*)source;
		CopySlString((SlString*)((nint)target + 4), (SlString*)((nint)source + 4));
		*(int*)((nint)target + 8) = *(int*)((nint)source + 8);
		*(int*)((nint)target + 12) = *(int*)((nint)source + 12);
		return target;
	}

	[DebuggerStepThrough]
	internal static unsafe aer* efk(aer* holder)
	{
		*(int*)holder = (int)((IntPtr)GCHandle.Alloc(null)).ToPointer();
		return holder;
	}

	[DebuggerStepThrough]
	internal static unsafe void efl(aer* holder)
	{
		IntPtr handlePtr = new IntPtr((void*)(*(int*)holder));
		((GCHandle)handlePtr).Free();
		*(int*)holder = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe aer* efm(aer* holder, TelriVio.OnNewToolInfoDelegate callback)
	{
		IntPtr handlePtr = new IntPtr((void*)(*(int*)holder));
		GCHandle handle = (GCHandle)handlePtr;
		handle.Target = callback;
		return holder;
	}
}
