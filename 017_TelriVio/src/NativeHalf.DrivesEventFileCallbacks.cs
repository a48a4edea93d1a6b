/*
 * Connects managed delegates to native callback objects, and reads, copies and releases shared
 * list and vector blocks through raw pointers. Binding a callback takes three steps: an allocator
 * such as duj stores a new GCHandle with no target in a 4-byte slot, a setter such as dui, dvp,
 * dvu or dxf reads a handle from a fixed offset in the callback object and points it at the
 * delegate, and the matching free routine releases the handle and zeroes its slot. The container
 * helpers read a data pointer from the container's first 4 bytes and find elements 16 bytes past
 * that block's start. A block is released only when efw reports false for the count stored at its
 * start.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using TelriVio;

internal unsafe partial class NativeHalf
{
    /// <summary>
    /// Expects the slot at offset 4 to already hold a live GCHandle. Assigning the delegate as the
    /// handle's target keeps the delegate reachable by the garbage collector, so the function
    /// pointer written at offset 8 stays callable from native code. If the handle were missing or
    /// already freed, the cast would give an invalid handle.
    /// </summary>
    internal static unsafe void dui(SlDrivesSvcCb* callback, OnSaveProgressDelegate onSaveProgress)
    {
        // Pointers in these structures are read and written as 4-byte ints, which matches the
        // 4-byte spacing of every offset used in this file.
        IntPtr handlePointer = new IntPtr(*(int*)((byte*)callback + 4));
        var handle = (GCHandle)handlePointer;
        handle.Target = onSaveProgress;
        var functionPointer = Marshal.GetFunctionPointerForDelegate(onSaveProgress);
        *(int*)((byte*)callback + 8) = (int)functionPointer.ToPointer();
    }

    /// <summary>
    /// Creates a handle with no target, so nothing is kept alive until dul or a setter such as dui
    /// assigns a delegate. The handle's value goes into the first 4 bytes of the slot, and the same
    /// slot pointer is returned so the call can be chained.
    /// </summary>
    [DebuggerStepThroughAttribute]
    internal static unsafe ug* duj(ug* handleSlot)
    {
        var handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)handleSlot = (int)handle.ToPointer();
        return handleSlot;
    }

    /// <summary>
    /// Frees the handle stored in the slot and writes zero back, so the slot no longer holds a
    /// handle that has been released. Calling it a second time would then cast zero to a GCHandle,
    /// so each slot should be freed once after it is allocated.
    /// </summary>
    [DebuggerStepThroughAttribute]
    internal static unsafe void duk(ug* handleSlot)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    /// <summary>
    /// Changes only the target of an existing handle. The handle value in the slot stays the same,
    /// and no native function pointer is updated here.
    /// </summary>
    [DebuggerStepThroughAttribute]
    internal static unsafe ug* dul(ug* handleSlot, OnSaveProgressDelegate target)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Target = target;
        return handleSlot;
    }

    /// <summary>
    /// Ignores the callback object and always returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dum(SlArcDrvCBInterface* callback)
    {
        return false;
    }

    /// <summary>
    /// Passes the list on to egx as QListData and returns egx's integer result unchanged.
    /// </summary>
    internal static unsafe int duv(eq* list)
    {
        return egx((QListData*)list);
    }

    /// <summary>
    /// A zero data pointer means there is no block, so the method does nothing. Otherwise, when efw
    /// returns false for the block's count, dvd gets the block to dispose of it.
    /// </summary>
    internal static unsafe void dux(us* vector)
    {
        var data = (uint)(*(int*)vector);
        if (data != 0)
        {
            if (!efw((QBasicAtomicInt*)data))
            {
                dvd(vector, (ux*)*(int*)vector);
            }
        }
    }

    /// <summary>
    /// Same release pattern as dux, but the block goes straight to ejh with alignment 4 instead of
    /// through a separate disposal routine.
    /// </summary>
    internal static unsafe void dva(uu* vector)
    {
        var data = (uint)(*(int*)vector);
        if (data != 0)
        {
            if (!efw((QBasicAtomicInt*)data))
            {
                ejh((QVectorData*)*(int*)vector, 4);
            }
        }
    }

    /// <summary>
    /// Elements are 48 bytes wide and start 16 bytes into the data block, so index 2 gives data +
    /// 16 + 96 = data + 112. The index is not checked against the element count.
    /// </summary>
    internal static unsafe SlQMdDrvObject* dvc(us* vector, int index)
    {
        return (SlQMdDrvObject*)(*(int*)vector + index * 48 + 16);
    }

    /// <summary>
    /// Uses a 456-byte element stride after the 16-byte header; for example, index 1 resolves to
    /// data + 472.
    /// </summary>
    internal static unsafe tag_T_SNX_CONN_COMP_OBJ* dve(uu* vector, int index)
    {
        return (tag_T_SNX_CONN_COMP_OBJ*)(*(int*)vector + index * 456 + 16);
    }

    /// <summary>
    /// The vector argument is not used; only the block passed in is handed to ejh with alignment 4.
    /// </summary>
    internal static unsafe void dvf(uu* vector, uy* data)
    {
        ejh((QVectorData*)data, 4);
    }

    /// <summary>
    /// Returns the constant 4 whatever the vector holds.
    /// </summary>
    internal static unsafe int dvi(us* vector)
    {
        return 4;
    }

    /// <summary>
    /// Returns the constant 4, the same alignment dva passes to ejh for this vector type.
    /// </summary>
    internal static unsafe int dvj(uu* vector)
    {
        return 4;
    }

    /// <summary>
    /// Forwards to ejh with whatever alignment the caller supplies; dvl does the same for a
    /// different block type.
    /// </summary>
    internal static unsafe void dvk(ux* data, int alignment)
    {
        ejh((QVectorData*)data, alignment);
    }

    internal static unsafe void dvl(uy* data, int alignment)
    {
        ejh((QVectorData*)data, alignment);
    }

    /// <summary>
    /// Same binding as dui, but here the handle is read from offset 8 and the native function
    /// pointer is written at offset 12.
    /// </summary>
    internal static unsafe void dvp(SlEventListCb* callback, OnEventListChangedDelegate onEventListChanged)
    {
        IntPtr handlePointer = new IntPtr(*(int*)((byte*)callback + 8));
        var handle = (GCHandle)handlePointer;
        handle.Target = onEventListChanged;
        var functionPointer = Marshal.GetFunctionPointerForDelegate(onEventListChanged);
        *(int*)((byte*)callback + 12) = (int)functionPointer.ToPointer();
    }

    /// <summary>
    /// Handle at offset 8, function pointer at offset 12, following the same layout as dvp.
    /// </summary>
    internal static unsafe void dvu(SlEventsCb* callback, OnNewEventsDelegate onNewEvents)
    {
        IntPtr handlePointer = new IntPtr(*(int*)((byte*)callback + 8));
        var handle = (GCHandle)handlePointer;
        handle.Target = onNewEvents;
        var functionPointer = Marshal.GetFunctionPointerForDelegate(onNewEvents);
        *(int*)((byte*)callback + 12) = (int)functionPointer.ToPointer();
    }

    /// <summary>
    /// Slot allocator for the OnEventListChangedDelegate handles; dvx frees the handle and dvy
    /// retargets it.
    /// </summary>
    [DebuggerStepThroughAttribute]
    internal static unsafe vs* dvw(vs* handleSlot)
    {
        var handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)handleSlot = (int)handle.ToPointer();
        return handleSlot;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe void dvx(vs* handleSlot)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe vs* dvy(vs* handleSlot, OnEventListChangedDelegate target)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Target = target;
        return handleSlot;
    }

    /// <summary>
    /// Slot allocator for the OnNewEventsDelegate handles; dwa frees the handle and dwb retargets
    /// it.
    /// </summary>
    [DebuggerStepThroughAttribute]
    internal static unsafe vt* dvz(vt* handleSlot)
    {
        var handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)handleSlot = (int)handle.ToPointer();
        return handleSlot;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe void dwa(vt* handleSlot)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe vt* dwb(vt* handleSlot, OnNewEventsDelegate target)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Target = target;
        return handleSlot;
    }

    /// <summary>
    /// Takes the notification and returns without using any argument. The other handlers through
    /// dxc, on SlFsCallbackInterface, SlFsCallbackInterface2 and SlFileSvcCb, are also empty.
    /// </summary>
    internal static unsafe void dwc(SlFsCallbackInterface* callback, int nRequestId, long nBytesTransfered)
    {
    }

    internal static unsafe void dwd(SlFsCallbackInterface* callback, int nRequestId, nt* rVersionNodes, int errCode)
    {
    }

    internal static unsafe void dwe(SlFsCallbackInterface* callback, int nRequestId, nv* rDevices, int errCode)
    {
    }

    internal static unsafe void dwf(SlFsCallbackInterface* callback, QString* strDirPath, DirChangedEnum action, nk* rNodes)
    {
    }

    internal static unsafe void dwi(SlFsCallbackInterface2* callback, int nRequestId, nm* rNodes, int errCode)
    {
    }

    internal static unsafe void dwj(SlFsCallbackInterface2* callback, int lRequestId, no* rErrorArray, int errCode)
    {
    }

    internal static unsafe void dwk(SlFsCallbackInterface2* callback, QString* strLogicalPath)
    {
    }

    internal static unsafe void dwl(SlFsCallbackInterface2* callback, QString* strLogicalPath)
    {
    }

    internal static unsafe void dwo(SlFileSvcCb* callback, int nRequestId, long nBytesTransfered)
    {
    }

    internal static unsafe void dwz(SlFileSvcCb* callback, int nRequestId, QString* strLinesSearching, [MarshalAs(UnmanagedType.U1)] bool bDone, int errCode)
    {
    }

    internal static unsafe void dxa(SlFileSvcCb* callback, int nRequestId, nt* rVersionNodes, int errCode)
    {
    }

    internal static unsafe void dxb(SlFileSvcCb* callback, int nRequestId, nv* rDevices, int errCode)
    {
    }

    internal static unsafe void dxc(SlFileSvcCb* callback, QString* strDirPath, DirChangedEnum action, nk* rNodes)
    {
    }

    /// <summary>
    /// Binds nine delegates at once. The handle for delegate k (k from 0 to 8, in parameter order)
    /// is read at offset 4 + 4k, and its function pointer is written at offset 40 + 4k. For
    /// example, onMounted is k = 5, so its handle is at offset 24 and its pointer at offset 60. All
    /// nine handles must already be allocated.
    /// </summary>
    internal static unsafe void dxf(SlFileSvcCb* callback, OnListCompletedDelegate onListCompleted, OnCompletedDelegate onCompleted, OnProgressDelegate onProgress, OnAskOverwriteDelegate onAskOverwrite, OnCanceledDelegate onCanceled, OnMountedDelegate onMounted, OnUnmountedDelegate onUnmounted, OnListExtCompletedDelegate onListExtCompleted, OnErrorListCompletedDelegate onErrorListCompleted)
    {
        byte* callbackBytes = (byte*)callback;

        // Each pair first sets the handle's target and then publishes the pointer, so the delegate
        // is already kept alive by the time native code can reach it.
        var listCompletedHandle = (GCHandle)new IntPtr(*(int*)(callbackBytes + 4));
        listCompletedHandle.Target = onListCompleted;
        *(int*)(callbackBytes + 40) = (int)Marshal.GetFunctionPointerForDelegate(onListCompleted).ToPointer();

        var completedHandle = (GCHandle)new IntPtr(*(int*)(callbackBytes + 8));
        completedHandle.Target = onCompleted;
        *(int*)(callbackBytes + 44) = (int)Marshal.GetFunctionPointerForDelegate(onCompleted).ToPointer();

        var progressHandle = (GCHandle)new IntPtr(*(int*)(callbackBytes + 12));
        progressHandle.Target = onProgress;
        *(int*)(callbackBytes + 48) = (int)Marshal.GetFunctionPointerForDelegate(onProgress).ToPointer();

        var askOverwriteHandle = (GCHandle)new IntPtr(*(int*)(callbackBytes + 16));
        askOverwriteHandle.Target = onAskOverwrite;
        *(int*)(callbackBytes + 52) = (int)Marshal.GetFunctionPointerForDelegate(onAskOverwrite).ToPointer();

        var canceledHandle = (GCHandle)new IntPtr(*(int*)(callbackBytes + 20));
        canceledHandle.Target = onCanceled;
        *(int*)(callbackBytes + 56) = (int)Marshal.GetFunctionPointerForDelegate(onCanceled).ToPointer();

        var mountedHandle = (GCHandle)new IntPtr(*(int*)(callbackBytes + 24));
        mountedHandle.Target = onMounted;
        *(int*)(callbackBytes + 60) = (int)Marshal.GetFunctionPointerForDelegate(onMounted).ToPointer();

        var unmountedHandle = (GCHandle)new IntPtr(*(int*)(callbackBytes + 28));
        unmountedHandle.Target = onUnmounted;
        *(int*)(callbackBytes + 64) = (int)Marshal.GetFunctionPointerForDelegate(onUnmounted).ToPointer();

        var listExtCompletedHandle = (GCHandle)new IntPtr(*(int*)(callbackBytes + 32));
        listExtCompletedHandle.Target = onListExtCompleted;
        *(int*)(callbackBytes + 68) = (int)Marshal.GetFunctionPointerForDelegate(onListExtCompleted).ToPointer();

        var errorListCompletedHandle = (GCHandle)new IntPtr(*(int*)(callbackBytes + 36));
        errorListCompletedHandle.Target = onErrorListCompleted;
        *(int*)(callbackBytes + 72) = (int)Marshal.GetFunctionPointerForDelegate(onErrorListCompleted).ToPointer();
    }

    /// <summary>
    /// Handle slots for the nine dxf delegates come in groups of three: allocate, free and
    /// retarget. This group, dxg, dxh and dxi, serves OnListCompletedDelegate, and the groups that
    /// follow serve the remaining delegate types in dxf's parameter order.
    /// </summary>
    [DebuggerStepThroughAttribute]
    internal static unsafe ww* dxg(ww* handleSlot)
    {
        var handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)handleSlot = (int)handle.ToPointer();
        return handleSlot;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe void dxh(ww* handleSlot)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe ww* dxi(ww* handleSlot, OnListCompletedDelegate target)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Target = target;
        return handleSlot;
    }

    /// <summary>
    /// Allocate, free and retarget group for OnCompletedDelegate handles.
    /// </summary>
    [DebuggerStepThroughAttribute]
    internal static unsafe wx* dxj(wx* handleSlot)
    {
        var handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)handleSlot = (int)handle.ToPointer();
        return handleSlot;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe void dxk(wx* handleSlot)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe wx* dxl(wx* handleSlot, OnCompletedDelegate target)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Target = target;
        return handleSlot;
    }

    /// <summary>
    /// Allocate, free and retarget group for OnProgressDelegate handles.
    /// </summary>
    [DebuggerStepThroughAttribute]
    internal static unsafe wy* dxm(wy* handleSlot)
    {
        var handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)handleSlot = (int)handle.ToPointer();
        return handleSlot;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe void dxn(wy* handleSlot)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe wy* dxo(wy* handleSlot, OnProgressDelegate target)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Target = target;
        return handleSlot;
    }

    /// <summary>
    /// Allocate, free and retarget group for OnAskOverwriteDelegate handles.
    /// </summary>
    [DebuggerStepThroughAttribute]
    internal static unsafe wz* dxp(wz* handleSlot)
    {
        var handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)handleSlot = (int)handle.ToPointer();
        return handleSlot;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe void dxq(wz* handleSlot)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe wz* dxr(wz* handleSlot, OnAskOverwriteDelegate target)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Target = target;
        return handleSlot;
    }

    /// <summary>
    /// Allocate, free and retarget group for OnCanceledDelegate handles.
    /// </summary>
    [DebuggerStepThroughAttribute]
    internal static unsafe xa* dxs(xa* handleSlot)
    {
        var handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)handleSlot = (int)handle.ToPointer();
        return handleSlot;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe void dxt(xa* handleSlot)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe xa* dxu(xa* handleSlot, OnCanceledDelegate target)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Target = target;
        return handleSlot;
    }

    /// <summary>
    /// Allocate, free and retarget group for OnMountedDelegate handles.
    /// </summary>
    [DebuggerStepThroughAttribute]
    internal static unsafe xb* dxv(xb* handleSlot)
    {
        var handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)handleSlot = (int)handle.ToPointer();
        return handleSlot;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe void dxw(xb* handleSlot)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe xb* dxx(xb* handleSlot, OnMountedDelegate target)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Target = target;
        return handleSlot;
    }

    /// <summary>
    /// Allocate, free and retarget group for OnUnmountedDelegate handles.
    /// </summary>
    [DebuggerStepThroughAttribute]
    internal static unsafe xc* dxy(xc* handleSlot)
    {
        var handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)handleSlot = (int)handle.ToPointer();
        return handleSlot;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe void dxz(xc* handleSlot)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe xc* dya(xc* handleSlot, OnUnmountedDelegate target)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Target = target;
        return handleSlot;
    }

    /// <summary>
    /// Allocate, free and retarget group for OnListExtCompletedDelegate handles.
    /// </summary>
    [DebuggerStepThroughAttribute]
    internal static unsafe xd* dyb(xd* handleSlot)
    {
        var handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)handleSlot = (int)handle.ToPointer();
        return handleSlot;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe void dyc(xd* handleSlot)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe xd* dyd(xd* handleSlot, OnListExtCompletedDelegate target)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Target = target;
        return handleSlot;
    }

    /// <summary>
    /// Allocate, free and retarget group for OnErrorListCompletedDelegate handles.
    /// </summary>
    [DebuggerStepThroughAttribute]
    internal static unsafe xe* dye(xe* handleSlot)
    {
        var handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)handleSlot = (int)handle.ToPointer();
        return handleSlot;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe void dyf(xe* handleSlot)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    [DebuggerStepThroughAttribute]
    internal static unsafe xe* dyg(xe* handleSlot, OnErrorListCompletedDelegate target)
    {
        var handlePointer = new IntPtr(*(int*)handleSlot);
        var handle = (GCHandle)handlePointer;
        handle.Target = target;
        return handleSlot;
    }

    /// <summary>
    /// Default-constructs the iterator with a null node address; the overload taking a node sets a
    /// real position.
    /// </summary>
    internal static unsafe xk.iterator* dyv(xk.iterator* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    /// <summary>
    /// Dereferencing reinterprets the current node address as a pointer to the stored
    /// SlCapNamespace pointer, the same cast dzf applies to a node.
    /// </summary>
    internal static unsafe SlCapNamespace** dyw(xk.iterator* iterator)
    {
        return (SlCapNamespace**)*(int*)iterator;
    }

    /// <summary>
    /// Two iterators are unequal exactly when their stored node addresses differ; the contents are
    /// never compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dyx(xk.iterator* iterator, xk.iterator* other)
    {
        int notEqual;
        if (*(int*)iterator == *(int*)other)
        {
            notEqual = 0;
        }
        else 
        {
            notEqual = 1;
        }
        return notEqual != 0;
    }

    /// <summary>
    /// Postfix increment: the iterator moves ahead one 4-byte node and result receives the old
    /// position. For example, an iterator at address 0x1000 ends at 0x1004 while result holds
    /// 0x1000. The postfix argument is only there to pick this form and is not read.
    /// </summary>
    internal static unsafe xk.iterator* dyy(xk.iterator* iterator, xk.iterator* result, int postfix)
    {
        int current = *(int*)iterator;
        xk.Node* node = (xk.Node*)current;
        *(int*)iterator = current + 4;
        *(int*)result = (int)node;
        return result;
    }

    /// <summary>
    /// Same iterator operations as dyv through dyy, applied to eq iterators whose elements are
    /// QString.
    /// </summary>
    internal static unsafe eq.iterator* dyz(eq.iterator* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    internal static unsafe QString* dza(eq.iterator* iterator)
    {
        return (QString*)*(int*)iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dzb(eq.iterator* iterator, eq.iterator* other)
    {
        int notEqual;
        if (*(int*)iterator == *(int*)other)
        {
            notEqual = 0;
        }
        else 
        {
            notEqual = 1;
        }
        return notEqual != 0;
    }

    /// <summary>
    /// Moves the iterator ahead by 4 bytes and returns its previous node address in result, as dyy
    /// does.
    /// </summary>
    internal static unsafe eq.iterator* dzc(eq.iterator* iterator, eq.iterator* result, int postfix)
    {
        int current = *(int*)iterator;
        eq.Node* node = (eq.Node*)current;
        *(int*)iterator = current + 4;
        *(int*)result = (int)node;
        return result;
    }

    internal static unsafe xk.iterator* dyv(xk.iterator* iterator, xk.Node* node)
    {
        *(int*)iterator = (int)node;
        return iterator;
    }

    internal static unsafe eq.iterator* dyz(eq.iterator* iterator, eq.Node* node)
    {
        *(int*)iterator = (int)node;
        return iterator;
    }

    internal static unsafe SlCapNamespace** dzf(xk.Node* node)
    {
        return (SlCapNamespace**)node;
    }

    /// <summary>
    /// Here the block pointer is used without a null check, unlike the vector release routines, and
    /// a block that reaches zero is given straight to qFree.
    /// </summary>
    internal static unsafe void dzi(xk* list)
    {
        if (!efw((QBasicAtomicInt*)*(int*)list))
        {
            qFree((void*)*(int*)list);
        }
    }

    /// <summary>
    /// Assignment operator. Nothing changes when both lists already point at the same block.
    /// Otherwise the other block is passed to efv before this list's own block is released, and the
    /// list then takes over the other's pointer.
    /// </summary>
    internal static unsafe eq* dzm(eq* list, eq* other)
    {
        QListData.Data* otherData;
        uint otherAddress = (uint)(*(int*)other);
        if (*(int*)list != (int)otherAddress)
        {
            otherData = (QListData.Data*)otherAddress;
            efv((QBasicAtomicInt*)otherData);
            if (!efw((QBasicAtomicInt*)*(int*)list))
            {
                // djg disposes of the old block only when efw returns false for it, so other lists
                // still sharing the block keep it.
                djg(list, (QListData.Data*)*(int*)list);
            }
            *(int*)list = (int)otherData;
            // When bit 0 of the int at offset 16 in the adopted block is clear, djf is called with
            // the int at offset 4 of that block.
            if ((*(int*)((byte*)otherData + 16) & 1) == 0)
            {
                djf(list, *(int*)((byte*)otherData + 4));
            }
        }
        return list;
    }

    /// <summary>
    /// Same assignment sequence as dzm, except the old block goes straight to qFree and the
    /// follow-up call is dzl.
    /// </summary>
    internal static unsafe xk* dzn(xk* list, xk* other)
    {
        QListData.Data* otherData;
        uint otherAddress = (uint)(*(int*)other);
        if (*(int*)list != (int)otherAddress)
        {
            otherData = (QListData.Data*)otherAddress;
            efv((QBasicAtomicInt*)otherData);
            if (!efw((QBasicAtomicInt*)*(int*)list))
            {
                qFree((void*)*(int*)list);
            }
            *(int*)list = (int)otherData;
            if ((*(int*)((byte*)otherData + 16) & 1) == 0)
            {
                dzl(list, *(int*)((byte*)otherData + 4));
            }
        }
        return list;
    }

    /// <summary>
    /// Gives the block to qFree without touching the elements; the list argument is not used.
    /// </summary>
    internal static unsafe void dzp(xk* list, QListData.Data* data)
    {
        qFree(data);
    }

    /// <summary>
    /// Both dzr overloads have empty bodies and leave the nodes untouched.
    /// </summary>
    internal static unsafe void dzr(xk* list, xk.Node* node)
    {
    }

    internal static unsafe void dzr(xk* list, xk.Node* from, xk.Node* to)
    {
    }

    /// <summary>
    /// Release pattern for a vector of doubles: the block is freed with alignment 8, matching ebc
    /// and the 8-byte stride used in eal.
    /// </summary>
    internal static unsafe void dzy(acf* vector)
    {
        var data = (uint)(*(int*)vector);
        if (data != 0)
        {
            if (!efw((QBasicAtomicInt*)data))
            {
                ejh((QVectorData*)*(int*)vector, 8);
            }
        }
    }

    /// <summary>
    /// The release here goes through eao, which frees each nested vector before the outer block.
    /// </summary>
    internal static unsafe void eab(ach* vector)
    {
        var data = (uint)(*(int*)vector);
        if (data != 0)
        {
            if (!efw((QBasicAtomicInt*)data))
            {
                eao(vector, (acu*)*(int*)vector);
            }
        }
    }

    /// <summary>
    /// Hands the block to eaq, which frees nested vectors and the QVariants inside them before the
    /// outer block.
    /// </summary>
    internal static unsafe void ead(acj* vector)
    {
        var data = (uint)(*(int*)vector);
        if (data != 0)
        {
            if (!efw((QBasicAtomicInt*)data))
            {
                eaq(vector, (acw*)*(int*)vector);
            }
        }
    }

    internal static unsafe void eaf(acl* vector)
    {
        var data = (uint)(*(int*)vector);
        if (data != 0)
        {
            if (!efw((QBasicAtomicInt*)data))
            {
                ejh((QVectorData*)*(int*)vector, 4);
            }
        }
    }

    /// <summary>
    /// Disposal is delegated to eaw for this vector type when efw returns false.
    /// </summary>
    internal static unsafe void eaj(acr* vector)
    {
        var data = (uint)(*(int*)vector);
        if (data != 0)
        {
            if (!efw((QBasicAtomicInt*)data))
            {
                eaw(vector, (acy*)*(int*)vector);
            }
        }
    }

    /// <summary>
    /// Element address = data + 16 + index * 8; index 3 gives data + 40.
    /// </summary>
    internal static unsafe double* eal(acf* vector, int index)
    {
        return (double*)(index * 8 + *(int*)vector + 16);
    }

    internal static unsafe void eam(acf* vector, act* data)
    {
        ejh((QVectorData*)data, 8);
    }

    internal static unsafe acp* ean(ach* vector, int index)
    {
        return (acp*)(index * 4 + *(int*)vector + 16);
    }

    /// <summary>
    /// Walks the elements backward from the end: the element count is read at offset 8, and each
    /// element is a 4-byte pointer to a nested block. With a count of 3, the walk starts at begin +
    /// 12 and visits +8, +4 and +0. Each nested block that is present is freed with alignment 4
    /// when efw returns false, and the outer block is freed last.
    /// </summary>
    internal static unsafe void eao(ach* vector, acu* data)
    {
        acp* begin = (acp*)((byte*)data + 16);
        var element = (acp*)((byte*)begin + *(int*)((byte*)data + 8) * 4);
        // An empty vector skips the loop and goes directly to freeing the outer block.
        if (element != begin)
        {
            do
            {
                element = (acp*)((byte*)element - 4);
                var elementData = (uint)(*(int*)element);
                if (elementData != 0)
                {
                    if (!efw((QBasicAtomicInt*)elementData))
                    {
                        ejh((QVectorData*)*(int*)element, 4);
                    }
                }
            } while (element != begin);
        }
        ejh((QVectorData*)data, 4);
    }

    internal static unsafe jh* eap(acj* vector, int index)
    {
        return (jh*)(index * 4 + *(int*)vector + 16);
    }

    /// <summary>
    /// Two-level teardown. Each outer element points to a kv block of 16-byte QVariants. When that
    /// block is released, every variant from last to first goes to ejk, then the kv block is freed
    /// with alignment 8, and finally the outer block is freed with alignment 4.
    /// </summary>
    internal static unsafe void eaq(acj* vector, acw* data)
    {
        jh* begin = (jh*)((byte*)data + 16);
        var element = (jh*)((byte*)begin + *(int*)((byte*)data + 8) * 4);
        if (element != begin)
        {
            do
            {
                element = (jh*)((byte*)element - 4);
                var elementData = (uint)(*(int*)element);
                if (elementData != 0)
                {
                    if (!efw((QBasicAtomicInt*)elementData))
                    {
                        kv* variants = (kv*)*(int*)element;
                        QVariant* first = (QVariant*)((byte*)variants + 16);
                        var variant = (QVariant*)((byte*)first + *(int*)((byte*)variants + 8) * 16);
                        if (variant != first)
                        {
                            do
                            {
                                variant = (QVariant*)((byte*)variant - 16);
                                ejk(variant);
                            } while (variant != first);
                        }
                        ejh((QVectorData*)variants, 8);
                    }
                }
            } while (element != begin);
        }
        ejh((QVectorData*)data, 4);
    }

    internal static unsafe int* ear(acl* vector, int index)
    {
        return (int*)(index * 4 + *(int*)vector + 16);
    }

    internal static unsafe void eas(acl* vector, acx* data)
    {
        ejh((QVectorData*)data, 4);
    }

    /// <summary>
    /// Byte elements, so the stride is 1: index 5 resolves to data + 21.
    /// </summary>
    internal static unsafe byte* eat(acp* vector, int index)
    {
        return (byte*)(index + *(int*)vector + 16);
    }

    /// <summary>
    /// (index + 1) * 16 equals 16 + index * 16, the same 16-byte header offset the other accessors
    /// use, here with 16-byte QVariant elements; index 2 gives data + 48.
    /// </summary>
    internal static unsafe QVariant* eau(jh* vector, int index)
    {
        return (QVariant*)((index + 1) * 16 + *(int*)vector);
    }

    /// <summary>
    /// Uses a 32-byte element stride: index 1 gives data + 48.
    /// </summary>
    internal static unsafe SL_TRACE_ERR* eav(acr* vector, int index)
    {
        return (SL_TRACE_ERR*)(*(int*)vector + index * 32 + 16);
    }

    /// <summary>
    /// Releases the vector's data block, then frees the vector object itself only when bit 0 of
    /// flags is set; any other bits are ignored. The vector pointer is returned either way.
    /// </summary>
    internal static unsafe void* eax(acp* vector, uint flags)
    {
        var data = (uint)(*(int*)vector);
        if (data != 0)
        {
            if (!efw((QBasicAtomicInt*)data))
            {
                ejh((QVectorData*)*(int*)vector, 4);
            }
        }
        if ((flags & 1) != 0)
        {
            @delete(vector);
        }
        return vector;
    }

    /// <summary>
    /// Same flag-driven release as eax, but the data block goes through ebz so that its QVariants
    /// are passed to ejk first.
    /// </summary>
    internal static unsafe void* eay(jh* vector, uint flags)
    {
        var data = (uint)(*(int*)vector);
        if (data != 0)
        {
            if (!efw((QBasicAtomicInt*)data))
            {
                ebz(vector, (kv*)*(int*)vector);
            }
        }
        if ((flags & 1) != 0)
        {
            @delete(vector);
        }
        return vector;
    }

    /// <summary>
    /// These fixed values match the alignments the matching release routines pass to ejh: 8 for the
    /// double vector and 4 for ach, acj, acl and acr.
    /// </summary>
    internal static unsafe int ebc(acf* vector)
    {
        return 8;
    }

    internal static unsafe int ebe(ach* vector)
    {
        return 4;
    }

    internal static unsafe int ebg(acj* vector)
    {
        return 4;
    }

    internal static unsafe int ebi(acl* vector)
    {
        return 4;
    }

    internal static unsafe void ebj(acp* vector)
    {
        var data = (uint)(*(int*)vector);
        if (data != 0)
        {
            if (!efw((QBasicAtomicInt*)data))
            {
                ejh((QVectorData*)*(int*)vector, 4);
            }
        }
    }

    internal static unsafe void ebk(jh* vector)
    {
        var data = (uint)(*(int*)vector);
        if (data != 0)
        {
            if (!efw((QBasicAtomicInt*)data))
            {
                ebz(vector, (kv*)*(int*)vector);
            }
        }
    }

    internal static unsafe int ebl(acr* vector)
    {
        return 4;
    }

    /// <summary>
    /// ebm through ebq, ecd and ece only forward to ejh with the alignment the caller gives.
    /// </summary>
    internal static unsafe void ebm(act* data, int alignment)
    {
        ejh((QVectorData*)data, alignment);
    }

    internal static unsafe void ebn(acu* data, int alignment)
    {
        ejh((QVectorData*)data, alignment);
    }

    internal static unsafe void ebo(acw* data, int alignment)
    {
        ejh((QVectorData*)data, alignment);
    }

    internal static unsafe void ebp(acx* data, int alignment)
    {
        ejh((QVectorData*)data, alignment);
    }

    internal static unsafe void ebq(acy* data, int alignment)
    {
        ejh((QVectorData*)data, alignment);
    }

    internal static unsafe void ebx(acp* vector, acz* data)
    {
        ejh((QVectorData*)data, 4);
    }

    /// <summary>
    /// Runs the inner half of eaq for one kv block: every QVariant, from last to first, goes to
    /// ejk, then the block is freed with alignment 8. With a count of 0 only the free happens.
    /// </summary>
    internal static unsafe void ebz(jh* vector, kv* data)
    {
        QVariant* first = (QVariant*)((byte*)data + 16);
        var variant = (QVariant*)((byte*)first + *(int*)((byte*)data + 8) * 16);
        if (variant != first)
        {
            do
            {
                variant = (QVariant*)((byte*)variant - 16);
                ejk(variant);
            } while (variant != first);
        }
        ejh((QVectorData*)data, 8);
    }

    internal static unsafe int ecb(acp* vector)
    {
        return 4;
    }

    /// <summary>
    /// Returns 8, the alignment ebz uses when freeing kv blocks.
    /// </summary>
    internal static unsafe int ecc(jh* vector)
    {
        return 8;
    }

    internal static unsafe void ecd(acz* data, int alignment)
    {
        ejh((QVectorData*)data, alignment);
    }

    internal static unsafe void ece(kv* data, int alignment)
    {
        ejh((QVectorData*)data, alignment);
    }

    internal static unsafe int ecj(acf* vector)
    {
        return 24;
    }

    internal static unsafe int eck(ach* vector)
    {
        return 20;
    }

    internal static unsafe int ecl(acj* vector)
    {
        return 20;
    }

    internal static unsafe int ecm(acl* vector)
    {
        return 20;
    }

    /// <summary>
    /// Requests a block with room for alloc doubles after the 16-byte header, aligned to 8. For
    /// example, alloc 3 asks ejf for 3 * 8 + 16 = 40 bytes. A null result leads to qBadAlloc, and
    /// data is returned after that call.
    /// </summary>
    internal static unsafe QVectorData* ecp(acf* vector, int alloc)
    {
        QVectorData* data = ejf(alloc * 8 + 16, 8);
        if (data == null)
        {
            qBadAlloc();
        }
        return data;
    }
}
