/*
 * Provides raw-memory helpers for native strings, lists, maps, reference counts and callback
 * tables, over a 32-bit layout in which every pointer is stored as an int and every field is
 * reached by a fixed byte offset. Allocation goes through AllocateBytes or AllocateChars and has
 * to come back through DeallocateBytes with the same byte count, because blocks of 4096 bytes or
 * more are over-allocated and aligned by AllocateAligned. Counter updates funnel into
 * AtomicFetchAdd and AtomicFetchSub, where the memory order picks which helper runs. Callback
 * wiring needs a GCHandle slot allocated first. An Assign call then stores the delegate in that
 * slot while its function pointer is written beside it in native memory.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using TelriVio;

internal partial class NativeHalf
{
/// <summary>
/// Placement form: no memory is obtained, the size is ignored and the caller's address comes back
/// unchanged, so the caller keeps ownership of _Where.
/// </summary>
[DebuggerNonUserCode]
internal static unsafe void* @new(uint _Size, void* _Where)
{
    return _Where;
}

/// <summary>
/// Copies exactly one byte through byte pointers, so the sign of the char plays no part.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
{
    *((byte*)_Left) = *((byte*)_Right);
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe int IntMaxValue()
{
    return int.MaxValue;
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void DestroyExceptionPtr(std.exception_ptr* self)
{
    __ExceptionPtrDestroy((void*)self);
}

/// <summary>
/// The copy itself is left to __ExceptionPtrCopy, and returning self lets assignments chain.
/// </summary>
[SpecialName, DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe std.exception_ptr* AssignExceptionPtr(std.exception_ptr* self, std.exception_ptr* _Rhs)
{
    __ExceptionPtrCopy((void*)self, (void*)_Rhs);
    return self;
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void OrphanAllContainerBase0(std._Container_base0* self)
{
}

/// <summary>
/// Writes zero into self's first word and never reads other, so the target's first word ends up
/// zero whatever other held.
/// </summary>
[SpecialName, DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe std._Container_base12* AssignContainerBase12(std._Container_base12* self, std._Container_base12* other)
{
    *((int*)self) = 0;
    return self;
}

/// <summary>
/// Copies the parent's first word into the iterator's first word; with a null parent the iterator
/// is left as it was.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void AdoptIterator(std._Iterator_base12* self, std._Container_base12* _Parent)
{
    if (_Parent != null)
    {
        *((int*)self) = *((int*)_Parent);
    }
}

/// <summary>
/// Returns the count unchanged, which is the byte count when elements are one byte wide: 10
/// elements give 10 bytes.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static uint GetSizeOfN(uint _Count)
{
    return _Count;
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void* DefaultAllocate(uint _Bytes)
{
    return @new(_Bytes);
}

/// <summary>
/// The memory order alone picks the helper: relaxed goes to faa, consume and acquire share fab,
/// release goes to fac, and acq_rel and seq_cst share ezz. Whatever that helper returns is passed
/// back.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe uint AtomicFetchAdd(uint* _Tgt, uint _Value, std.memory_order _Order)
{
    switch (_Order)
    {
        case std.memory_order.memory_order_relaxed:
            {
                return faa(_Tgt, _Value);
            }

        case std.memory_order.memory_order_consume:
        case std.memory_order.memory_order_acquire:
            {
                return fab(_Tgt, _Value);
            }

        case std.memory_order.memory_order_release:
            {
                return fac(_Tgt, _Value);
            }

        case std.memory_order.memory_order_acq_rel:
        case std.memory_order.memory_order_seq_cst:
            {
                return ezz(_Tgt, _Value);
            }
    }

    // Reached only for an order outside the five named cases; no helper runs, the target is
    // untouched and 0 is returned.
    return 0;
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe uint AtomicFetchSub(uint* _Tgt, uint _Value, std.memory_order _Order)
{
    uint result;
    // Subtraction reuses the same helpers with the two's-complement of the value, so an add-style
    // update with 32-bit wraparound lowers the target: 1 becomes 4294967295, and 5 plus that wraps
    // to 4.
    uint negated = unchecked((uint)(-_Value));
    switch (_Order)
    {
        case std.memory_order.memory_order_relaxed:
            {
                result = faa(_Tgt, negated);
                break;
            }

        case std.memory_order.memory_order_consume:
        case std.memory_order.memory_order_acquire:
            {
                result = fab(_Tgt, negated);
                break;
            }

        case std.memory_order.memory_order_release:
            {
                result = fac(_Tgt, negated);
                break;
            }

        case std.memory_order.memory_order_acq_rel:
        case std.memory_order.memory_order_seq_cst:
            {
                result = ezz(_Tgt, negated);
                break;
            }

        // An unknown order calls no helper and yields 0, matching AtomicFetchAdd.
        default:
            {
                result = 0u;
                break;
            }
    }
    return result;
}

/// <summary>
/// The order is handed through to dwf unchanged; the counter-reading methods below all pass
/// relaxed.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe int AtomicLoadInt(std._Atomic_int* self, std.memory_order order)
{
    return dwf(self, order);
}

/// <summary>
/// Same dispatch as AtomicFetchAdd with the int reinterpreted as uint. The casts keep the bit
/// pattern, so -1 goes in as 4294967295 and a helper result of 4294967295 comes back as -1.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe int AtomicFetchAddInt(std._Atomic_int* _Atom, int _Value, std.memory_order _Order)
{
    uint result;
    switch (_Order)
    {
        case std.memory_order.memory_order_relaxed:
            {
                result = faa(((uint*)_Atom), (uint)_Value);
                break;
            }

        case std.memory_order.memory_order_consume:
        case std.memory_order.memory_order_acquire:
            {
                result = fab(((uint*)_Atom), (uint)_Value);
                break;
            }

        case std.memory_order.memory_order_release:
            {
                result = fac(((uint*)_Atom), (uint)_Value);
                break;
            }

        case std.memory_order.memory_order_acq_rel:
        case std.memory_order.memory_order_seq_cst:
            {
                result = ezz(((uint*)_Atom), (uint)_Value);
                break;
            }

        default:
            {
                result = 0u;
                break;
            }
    }
    return (int)result;
}

/// <summary>
/// Fixed seq_cst shorthand for AtomicFetchAddInt.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe int AtomicFetchAddIntSeqCst(std._Atomic_int* _Atom, int _Value)
{
    return (int)AtomicFetchAddInt(_Atom, _Value, std.memory_order.memory_order_seq_cst);
}

/// <summary>
/// The value is cast to uint bit for bit, so -3 becomes 4294967293, and AtomicFetchSub's negation
/// turns that back into 3.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe int AtomicFetchSubInt(std._Atomic_int* _Atom, int _Value, std.memory_order _Order)
{
    return (int)AtomicFetchSub(((uint*)_Atom), (uint)_Value, _Order);
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe int AtomicFetchSubIntSeqCst(std._Atomic_int* _Atom, int _Value)
{
    return (int)AtomicFetchSub(((uint*)_Atom), (uint)_Value, std.memory_order.memory_order_seq_cst);
}

/// <summary>
/// Adds 1 to what the fetch returns, turning a value read before the update into the one after it:
/// a fetched 4 gives 5.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe int AtomicIncrement(std._Atomic_int* self)
{
    return AtomicFetchAddInt(self, 1, std.memory_order.memory_order_seq_cst) + 1;
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe int AtomicDecrement(std._Atomic_int* self)
{
    // unchecked keeps the wrap when the fetched value is 0: 0 minus 1 becomes -1 instead of
    // throwing.
    return unchecked((int)AtomicFetchSub(((uint*)self), 1u, std.memory_order.memory_order_seq_cst) - 1);
}

/// <summary>
/// A relaxed load decides the case. 0 returns false and leaves the count alone, and -1 returns true
/// without writing. Any other value gets a seq_cst increment and returns true.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool RefCountRef(QtPrivate.RefCount* self)
{
    var _Load = dwf(((std._Atomic_int*)self), std.memory_order.memory_order_relaxed);
    if (_Load == 0)
    {
        return false;
    }
    else if (_Load != -1)
    {
        AtomicFetchAddInt(((std._Atomic_int*)self), 1, std.memory_order.memory_order_seq_cst);
    }
    return true;
}

/// <summary>
/// 0 returns false and -1 returns true, both without writing. Otherwise the count is decremented
/// and the fetched value minus one is tested, so going from 2 to 1 gives true and from 1 to 0 gives
/// false.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool RefCountDeref(QtPrivate.RefCount* self)
{
    var _Load = dwf(((std._Atomic_int*)self), std.memory_order.memory_order_relaxed);
    if (_Load == 0)
    {
        return false;
    }
    else if (_Load == -1)
    {
        return true;
    }
    return unchecked(AtomicFetchSub(((uint*)self), 1u, std.memory_order.memory_order_seq_cst) - 1u != 0u);
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void DestroyEmptyObject(gt* self)
{
}

/// <summary>
/// Both lists are handed to dyp reinterpreted as gu pointers; self is returned for chaining.
/// </summary>
[SpecialName, DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe QStringList* AssignStringList(QStringList* self, QStringList* other)
{
    dyp(((gu*)self), ((gu*)other));
    return self;
}

[SpecialName, DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe std.gw* AssignEmptyObject(std.gw* self, std.gw* other)
{
    return self;
}

/// <summary>
/// Copies three consecutive 32-bit words, at offsets 0, 4 and 8, so exactly 12 bytes move.
/// </summary>
[SpecialName, DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe QtMetaTypePrivate.VariantData* AssignVariantData(QtMetaTypePrivate.VariantData* self, QtMetaTypePrivate.VariantData* other)
{
    *((int*)self) = *((int*)other);
    *((int*)((nint)self + 4)) = *((int*)((nint)other + 4));
    *((int*)((nint)self + 8)) = *((int*)((nint)other + 8));
    return self;
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void OnNotifyDefault(SlArchiveSvcNotifierCallbackInterface* self, SlSpFunctionCall_Enum enumCallState, SlSpFunctionId_Enum enumFunctionId, QString* rstrInfo)
{
}

/// <summary>
/// Fills two slots. The GCHandle at offset 4 gets the delegate as its target, which keeps the
/// delegate reachable, and offset 8 gets the unmanaged function pointer made from it, truncated to
/// 32 bits. A pointer from GetFunctionPointerForDelegate is usable only while its delegate lives,
/// so the handle slot must already have been created by AllocNotifyHandle.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void SetNotifyCallback(SlArchiveNotifierCb* self, OnNotifyDelegate callback)
{
    AssignNotifyHandle(((hb*)((nint)self + 4)), callback);
    var ptr = Marshal.GetFunctionPointerForDelegate(callback);
    *((int*)((nint)self + 8)) = (int)ptr.ToPointer();
}

/// <summary>
/// Rebuilds the GCHandle from the 32-bit value in the slot and retargets it. No new handle is made,
/// so a second call replaces the earlier delegate.
/// </summary>
[DebuggerStepThrough, SecurityCritical, CLSCompliant(false)]
internal static unsafe hb* AssignNotifyHandle(hb* self, OnNotifyDelegate t)
{
    var gch = GCHandle.FromIntPtr(new IntPtr(*((int*)self)));
    gch.Target = t;
    return self;
}

/// <summary>
/// Frees the handle and zeroes the slot. A second Free then fails inside GCHandle.FromIntPtr on a
/// zero value instead of touching a released handle.
/// </summary>
[DebuggerStepThrough, SecurityCritical, CLSCompliant(false)]
internal static unsafe void FreeNotifyHandle(hb* self)
{
    var gch = GCHandle.FromIntPtr(new IntPtr(*((int*)self)));
    gch.Free();
    *((int*)self) = 0;
}

/// <summary>
/// Allocates a normal handle with no target and stores it as a 32-bit value. This has to come
/// before any Assign or Free on the same slot.
/// </summary>
[DebuggerStepThrough, SecuritySafeCritical, CLSCompliant(false)]
internal static unsafe hb* AllocNotifyHandle(hb* self)
{
    var gch = GCHandle.Alloc(null);
    *((int*)self) = (int)GCHandle.ToIntPtr(gch);
    return self;
}

/// <summary>
/// True while the count is still nonzero after the seq_cst decrement; a drop from 1 to 0 returns
/// false.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool DerefCount(je* self)
{
    return unchecked(AtomicFetchSub(((uint*)self), 1u, std.memory_order.memory_order_seq_cst) - 1u != 0u);
}

/// <summary>
/// False only when the fetched value plus one wraps to zero, which means a fetched -1; every other
/// value gives true.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool RefCount(je* self)
{
    return unchecked(AtomicFetchAddInt(((std._Atomic_int*)self), 1, std.memory_order.memory_order_seq_cst) + 1 != 0);
}

/// <summary>
/// A relaxed read through dwf; it gives no ordering with the other counter updates.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe int LoadCount(je* self)
{
    return dwf(((std._Atomic_int*)self), std.memory_order.memory_order_relaxed);
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void DestroyStringVal(std.js* self)
{
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void DestroyStringAlloc(std.jw* self)
{
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void DestroyStringData(std.ka* self)
{
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void DestroyStringBuffer(std.ka._Bxty* self)
{
}

/// <summary>
/// The word at offset 20 decides the layout. At 16 or more the text lives in a separate block;
/// below that it sits in the object's first 16 bytes. The compare is unsigned, so a negative word
/// counts as large.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsLargeString(std.ka* self)
{
    return unchecked(16u <= (uint)*((int*)((nint)self + 20)));
}

/// <summary>
/// Starts from the object address, which is the inline buffer. In the large case it swaps in the
/// pointer stored in the first word, so a word of 15 at offset 20 returns self and 31 returns the
/// stored pointer.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe sbyte* GetStringPtr(std.ka* self)
{
    var _Result = ((sbyte*)self);
    if (unchecked(16u <= (uint)*((int*)((nint)self + 20))))
    {
        _Result = ((sbyte*)(*((int*)self)));
    }
    return _Result;
}

[SpecialName, DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe std.kl* CopyCharAllocator(std.kl* self, std.kl* _Al)
{
    return self;
}

/// <summary>
/// These accessors only reinterpret the same address, because data and allocator both begin at the
/// start of the object; no offset is applied.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe std.ka* GetDataFromStringVal(std.js* self)
{
    return ((std.ka*)self);
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe std.ka* GetDataFromStringValFriend(std.js* self)
{
    return ((std.ka*)self);
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe std.kl* GetAllocatorFromStringVal(std.js* self)
{
    return ((std.kl*)self);
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe std.kl* GetAllocatorFromStringValFriend(std.js* self)
{
    return ((std.kl*)self);
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void OrphanStringVal(std.js* self)
{
}

/// <summary>
/// In the large case it releases the offset-20 value plus one bytes from the pointer in the first
/// word, so 31 frees 32 bytes. It then resets to the empty inline state in both cases: offset 16 to
/// 0, offset 20 to 15 and the first byte to zero.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void TidyDeallocateString(std.gg* self)
{
    var _Cap = unchecked((uint)*((int*)((nint)self + 20)));
    if (unchecked(16u <= _Cap))
    {
        DeallocateBytes((void*)*((int*)self), _Cap + 1u);
    }
    *((int*)((nint)self + 16)) = 0;
    *((int*)((nint)self + 20)) = 15;
    *((byte*)self) = unchecked((byte)0);
}

/// <summary>
/// int.MaxValue seen as uint, 2147483647, whatever the string holds.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe uint StringMaxSize(std.gg* self)
{
    return unchecked((uint)(sbyte*)int.MaxValue);
}

/// <summary>
/// Returns a pointer to the larger value, not the value itself; on a tie _Left wins.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe uint* MaxUInt(uint* _Left, uint* _Right)
{
    uint* result;
    if (*_Left >= *_Right)
    {
        result = _Left;
    }
    else
    {
        result = _Right;
    }
    return result;
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe sbyte* AllocateChars(std.kl* self, uint _Count)
{
    void* result;
    if (_Count >= 4096u)
    {
        result = AllocateAligned(_Count);
    }
    else if (_Count != 0u)
    {
        result = @new(_Count);
    }
    else
    {
        result = (void*)0;
    }
    return (sbyte*)result;
}

/// <summary>
/// Forwards to DeallocateBytes; the allocator argument is not read.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void DeallocateChars(std.kl* self, sbyte* _Ptr, uint _Count)
{
    DeallocateBytes(((void*)_Ptr), _Count);
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe std.ka* GetDataFromStringAlloc(std.jw* self)
{
    return ((std.ka*)self);
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe std.ka* GetDataFromStringAllocFriend(std.jw* self)
{
    return ((std.ka*)self);
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe std.kl* GetAllocatorFromStringAlloc(std.jw* self)
{
    return ((std.kl*)self);
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe std.kl* GetAllocatorFromStringAllocFriend(std.jw* self)
{
    return ((std.kl*)self);
}

/// <summary>
/// Returns uint.MaxValue, which differs from StringMaxSize's limit of int.MaxValue.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe uint CharAllocatorMaxSize(std.kl* allocator)
{
    return uint.MaxValue;
}

/// <summary>
/// On a tie _Left wins, as in MaxUInt.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe uint* MinUInt(uint* _Left, uint* _Right)
{
    uint* result;
    if (*_Right >= *_Left)
    {
        result = _Left;
    }
    else
    {
        result = _Right;
    }
    return result;
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe sbyte* Unfancy(sbyte* _Ptr)
{
    return _Ptr;
}

/// <summary>
/// Same test as DerefCount, applied to a gf counter.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool AtomicDeref(std.gf* _q_value)
{
    return unchecked(AtomicFetchSub(((uint*)_q_value), 1u, std.memory_order.memory_order_seq_cst) - 1u != 0u);
}

/// <summary>
/// Same test as RefCount: false only if the fetched value was -1.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool AtomicRef(std.gf* _q_value)
{
    return unchecked(AtomicFetchAddInt(((std._Atomic_int*)_q_value), 1, std.memory_order.memory_order_seq_cst) + 1 != 0);
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe int AtomicLoad(std.gf* _q_value)
{
    return dwf(((std._Atomic_int*)_q_value), std.memory_order.memory_order_relaxed);
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe sbyte** AddressOf(sbyte** _Val)
{
    return _Val;
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void DestroyPointer(std.kl* allocator, sbyte** _Ptr)
{
}

/// <summary>
/// Copies one 32-bit pointer word; the allocator plays no part.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void ConstructPointer(std.kl* allocator, sbyte** _Ptr, sbyte** value)
{
    *((int*)_Ptr) = *((int*)value);
}

/// <summary>
/// Same size thresholds as AllocateChars: 4096 or more is aligned, 0 gives null.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void* AllocateBytes(uint _Bytes)
{
    if (_Bytes >= 4096u)
    {
        return AllocateAligned(_Bytes);
    }
    else if (_Bytes != 0u)
    {
        return @new(_Bytes);
    }
    return (void*)0;
}

/// <summary>
/// For 4096 bytes or more the size grows by the same 35 that AllocateAligned added, and the real
/// block start is read from the word just below _Ptr. The gap _Ptr minus start minus 4 must be at
/// most 31: start 4100 with _Ptr 4128 gives 24. The unsigned compare also rejects a start above
/// _Ptr minus 4, because the difference wraps large. Smaller sizes delete _Ptr directly.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void DeallocateBytes(void* _Ptr, uint _Bytes)
{
    if (_Bytes >= 4096u)
    {
        _Bytes += 35u;
        var _Container = unchecked((uint)*((int*)((nint)_Ptr - 4)));
        if ((nuint)((nint)_Ptr - (int)_Container - 4) > 31u)
        {
            _invalid_parameter_noinfo_noreturn();
        }
        else
        {
            _Ptr = (void*)_Container;
        }
    }
    delete(_Ptr, _Bytes);
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe std.ka._Bxty* ConstructStringBuffer(std.ka._Bxty* self)
{
    return self;
}

/// <summary>
/// The node range comes from two header indexes, begin at offset 8 and end at offset 12, over
/// 4-byte slots that start at offset 16. Begin 2 and end 5 give d+24 up to d+36, which is three
/// slots. The elements are destroyed first, then the header goes to fai.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void DeallocStringList(gu* self, QListData.Data* d)
{
    DestructStringNodes(self, (gu.Node*)((nint)d + 16 + *((int*)((nint)d + 8)) * 4), (gu.Node*)((nint)d + 16 + *((int*)((nint)d + 12)) * 4));
    fai(d);
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe std.kl* ForwardAllocator(std.kl* _Arg)
{
    return _Arg;
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe sbyte** ForwardPointer(sbyte** _Arg)
{
    return _Arg;
}

/// <summary>
/// Requests 35 extra bytes: up to 31 to reach a 32-byte boundary, plus 4 for the back-pointer. If
/// the sum wraps and is not above _Bytes, the request becomes uint.MaxValue, so it cannot turn
/// small. The result is raw plus 35 rounded down to a multiple of 32, and the raw address sits in
/// the 4 bytes before it. Example: raw 4100 gives 4135, which is masked to 4128, with 4100 stored
/// at 4124.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void* AllocateAligned(uint _Bytes)
{
    var _User_size = unchecked(_Bytes + 35u);
    if (unchecked(_User_size <= _Bytes))
    {
        _User_size = uint.MaxValue;
    }
    var _Ptr = (uint)@new(_User_size);
    // A zero from @new goes to _invalid_parameter_noinfo_noreturn instead of being aligned and
    // written through.
    if (_Ptr == 0u)
    {
        _invalid_parameter_noinfo_noreturn();
    }
    var _Res = (void*)unchecked(_Ptr + 35u & 4294967264u);
    *((int*)((nint)_Res - 4)) = unchecked((int)_Ptr);
    return _Res;
}

/// <summary>
/// fae always runs. The 4-byte block is released only when bit 0 of flags is set, and the address
/// is returned either way, so flags of 0 leave the storage to the caller.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void* DeleteString(QString* self, uint flags)
{
    fae(self);
    if ((flags & 1u) != 0u)
    {
        delete(((void*)self), 4u);
    }
    return ((void*)self);
}

/// <summary>
/// Walks backward. Each step moves to back 4 bytes and passes that slot to fae until it reaches
/// from, so the last element goes first and from itself goes last. Equal pointers destroy nothing.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void DestructStringNodes(gu* self, gu.Node* from, gu.Node* to)
{
    if (from != to)
    {
        do
        {
            to = (gu.Node*)((nint)to - 4);
            fae(((QString*)to));
        }
        while (to != from);
    }
}

/// <summary>
/// True for any loaded value other than 0 or 1, so -1 also counts as shared.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsShared(QtPrivate.RefCount* self)
{
    var _Load = dwf(((std._Atomic_int*)self), std.memory_order.memory_order_relaxed);
    return _Load != 0 && _Load != 1;
}

[DebuggerNonUserCode]
internal static void RegisterDestructors()
{
}

/// <summary>
/// dxl runs first; with bit 0 of flags set, 12 bytes are released, covering the words at offsets 0,
/// 4 and 8 that SetNotifyCallback writes.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void* DeleteArchiveNotifier(SlArchiveNotifierCb* self, uint flags)
{
    dxl(self);
    if ((flags & 1u) != 0u)
    {
        delete(((void*)self), 12u);
    }
    return ((void*)self);
}

/// <summary>
/// Takes the 32-bit address held in self's first word and adds 8 to reach the count. eaf runs on
/// self only when IsShared reports true.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void DetachIfShared(ql* self)
{
    if (IsShared((QtPrivate.RefCount*)(*((int*)self) + 8)))
    {
        eaf(self);
    }
}

/// <summary>
/// Right child sits at offset 8 and left at offset 4, the same offsets CopyMapNode fills.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe rr* NodeRight(rr* self)
{
    return (rr*)*((int*)((nint)self + 8));
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe rr* NodeLeft(rr* self)
{
    return (rr*)*((int*)((nint)self + 4));
}

/// <summary>
/// On a tie left wins.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe int* MaxOfInts(int* left, int* right)
{
    int* result;
    if (unchecked(*left >= *right))
    {
        result = left;
    }
    else
    {
        result = right;
    }
    return result;
}

/// <summary>
/// Returns fbi's result reinterpreted as map data; no allocation happens here.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe rm* SharedNullMapData()
{
    return ((rm*)fbi());
}

[DebuggerNonUserCode, CLSCompliant(false)]
internal static int NodeAlignment()
{
    return 8;
}

/// <summary>
/// Each iterator assignment copies a single 32-bit word.
/// </summary>
[SpecialName, DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe rg.const_iterator* AssignMapIterator(rg.const_iterator* self, rg.const_iterator* o)
{
    *((int*)self) = *((int*)o);
    return self;
}

[SpecialName, DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe gu.const_iterator* AssignStringListIterator(gu.const_iterator* self, gu.const_iterator* o)
{
    *((int*)self) = *((int*)o);
    return self;
}

[SpecialName, DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe gr.const_iterator* AssignListIterator(gr.const_iterator* self, gr.const_iterator* o)
{
    *((int*)self) = *((int*)o);
    return self;
}

/// <summary>
/// Copies a subtree depth-first into d. eai builds a node from the key at offset 12 and the value
/// at offset 16, and faq receives what fap reads from the source. Each child is then copied
/// recursively, stored at offset 4 or 8, and passed to far together with the new parent. Absent
/// children become 0. Recursion depth equals the subtree height, and far is never called on the new
/// root here.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe rr* CopyMapNode(rr* self, rm* d)
{
    var _T = eai(d, ((QString*)((nint)self + 12)), ((QVariant*)((nint)self + 16)), 0, false);
    faq(((QMapNodeBase*)_T), fap(((QMapNodeBase*)self)));
    rr* rightCopy;
    var left = *((int*)((nint)self + 4));
    if (left != 0)
    {
        var leftCopy = CopyMapNode((rr*)left, d);
        *((int*)((nint)_T + 4)) = (int)leftCopy;
        far(((QMapNodeBase*)leftCopy), ((QMapNodeBase*)_T));
    }
    else
    {
        *((int*)((nint)_T + 4)) = 0;
    }
    var right = *((int*)((nint)self + 8));
    if (right != 0)
    {
        rightCopy = CopyMapNode((rr*)right, d);
        *((int*)((nint)_T + 8)) = (int)rightCopy;
        far(((QMapNodeBase*)rightCopy), ((QMapNodeBase*)_T));
    }
    else
    {
        *((int*)((nint)_T + 8)) = 0;
    }
    return _T;
}

/// <summary>
/// Reinterprets the generic hash node as sg; no offset is applied.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe sg* ConcreteHashNode(QHashData.Node* node)
{
    return ((sg*)node);
}

/// <summary>
/// Wires fifteen delegates the way SetNotifyCallback wires one. Each gets a handle slot at offsets
/// 4 to 60 and a function pointer 60 bytes further on: onCompleted uses 4 and 64, and
/// onEntryListCompleted uses 60 and 120. Every handle slot must already be allocated before this
/// runs.
/// </summary>
[DebuggerNonUserCode, CLSCompliant(false)]
internal static unsafe void SetArchiveCallbacks(SlArchiveSvcCb* self, OnCompletedArchiveSvcDelegate onCompleted, OnListCompletedArchiveSvcDelegate onListCompleted, OnInputListCompletedArchiveSvcDelegate onInputListCompleted, OnCanceledArchiveSvcDelegate onCanceled, OnProgressArchiveSvcDelegate onProgress, OnInfoArchiveSvcDelegate onInfo, OnErrorArchiveSvcDelegate onError, OnDescriptionwarningArchiveSvcDelegate onDescriptionWarning, OnAskOverwriteArchiveSvcDelegate onAskOverwrite, OnAskReadArchiveArchiveSvcDelegate onAskReadArchive, OnAskEventArchiveSvcDelegate onAskEvent, OnAskNckVersionTypeArchiveSvcDelegate onAskNckVersionType, OnAskNewAbsFileArchiveSvcDelegate onAskNewAbsFile, OnModifiedGUDsArchiveSvcDelegate onModifiedGuds, OnEntryListCompletedArchiveSvcDelegate onEntryListCompleted)
{
    edd(((tt*)((nint)self + 4)), onCompleted);
    var ptr = Marshal.GetFunctionPointerForDelegate(onCompleted);
    *((int*)((nint)self + 64)) = (int)ptr.ToPointer();
    eda(((ts*)((nint)self + 8)), onListCompleted);
    var ptr2 = Marshal.GetFunctionPointerForDelegate(onListCompleted);
    *((int*)((nint)self + 68)) = (int)ptr2.ToPointer();
    ecx(((tr*)((nint)self + 12)), onInputListCompleted);
    var ptr3 = Marshal.GetFunctionPointerForDelegate(onInputListCompleted);
    *((int*)((nint)self + 72)) = (int)ptr3.ToPointer();
    ecu(((tq*)((nint)self + 16)), onCanceled);
    var ptr4 = Marshal.GetFunctionPointerForDelegate(onCanceled);
    *((int*)((nint)self + 76)) = (int)ptr4.ToPointer();
    ecr(((tp*)((nint)self + 20)), onProgress);
    var ptr5 = Marshal.GetFunctionPointerForDelegate(onProgress);
    *((int*)((nint)self + 80)) = (int)ptr5.ToPointer();
    eco(((tn*)((nint)self + 24)), onInfo);
    var ptr6 = Marshal.GetFunctionPointerForDelegate(onInfo);
    *((int*)((nint)self + 84)) = (int)ptr6.ToPointer();
    ecl(((tl*)((nint)self + 28)), onError);
    var ptr7 = Marshal.GetFunctionPointerForDelegate(onError);
    *((int*)((nint)self + 88)) = (int)ptr7.ToPointer();
    eci(((tk*)((nint)self + 32)), onDescriptionWarning);
    var ptr8 = Marshal.GetFunctionPointerForDelegate(onDescriptionWarning);
    *((int*)((nint)self + 92)) = (int)ptr8.ToPointer();
    ecf(((tj*)((nint)self + 36)), onAskOverwrite);
    var ptr9 = Marshal.GetFunctionPointerForDelegate(onAskOverwrite);
    *((int*)((nint)self + 96)) = (int)ptr9.ToPointer();
    AssignReadArchiveHandle(((ti*)((nint)self + 40)), onAskReadArchive);
    var ptr10 = Marshal.GetFunctionPointerForDelegate(onAskReadArchive);
    *((int*)((nint)self + 100)) = (int)ptr10.ToPointer();
    AssignAskEventHandle(((th*)((nint)self + 44)), onAskEvent);
    var ptr11 = Marshal.GetFunctionPointerForDelegate(onAskEvent);
    *((int*)((nint)self + 104)) = (int)ptr11.ToPointer();
    AssignNckVersionTypeHandle(((tg*)((nint)self + 48)), onAskNckVersionType);
    var ptr12 = Marshal.GetFunctionPointerForDelegate(onAskNckVersionType);
    *((int*)((nint)self + 108)) = (int)ptr12.ToPointer();
    AssignNewAbsFileHandle(((tf*)((nint)self + 52)), onAskNewAbsFile);
    var ptr13 = Marshal.GetFunctionPointerForDelegate(onAskNewAbsFile);
    *((int*)((nint)self + 112)) = (int)ptr13.ToPointer();
    AssignModifiedGudsHandle(((te*)((nint)self + 56)), onModifiedGuds);
    var ptr14 = Marshal.GetFunctionPointerForDelegate(onModifiedGuds);
    *((int*)((nint)self + 116)) = (int)ptr14.ToPointer();
    AssignEntryListHandle(((td*)((nint)self + 60)), onEntryListCompleted);
    var ptr15 = Marshal.GetFunctionPointerForDelegate(onEntryListCompleted);
    *((int*)((nint)self + 120)) = (int)ptr15.ToPointer();
}

/// <summary>
/// Retargets the handle in the offset-60 slot that SetArchiveCallbacks uses for
/// onEntryListCompleted.
/// </summary>
[DebuggerStepThrough, SecurityCritical, CLSCompliant(false)]
internal static unsafe td* AssignEntryListHandle(td* self, OnEntryListCompletedArchiveSvcDelegate t)
{
    var gch = GCHandle.FromIntPtr(new IntPtr(*((int*)self)));
    gch.Target = t;
    return self;
}

/// <summary>
/// Frees the handle and zeroes the slot, as FreeNotifyHandle does.
/// </summary>
[DebuggerStepThrough, SecurityCritical, CLSCompliant(false)]
internal static unsafe void FreeEntryListHandle(td* self)
{
    var gch = GCHandle.FromIntPtr(new IntPtr(*((int*)self)));
    gch.Free();
    *((int*)self) = 0;
}

/// <summary>
/// Creates the empty handle that AssignEntryListHandle later retargets.
/// </summary>
[DebuggerStepThrough, SecuritySafeCritical, CLSCompliant(false)]
internal static unsafe td* AllocEntryListHandle(td* self)
{
    var gch = GCHandle.Alloc(null);
    *((int*)self) = (int)GCHandle.ToIntPtr(gch);
    return self;
}

/// <summary>
/// Handle for the offset-56 slot, which carries onModifiedGuds.
/// </summary>
[DebuggerStepThrough, SecurityCritical, CLSCompliant(false)]
internal static unsafe te* AssignModifiedGudsHandle(te* self, OnModifiedGUDsArchiveSvcDelegate t)
{
    var gch = GCHandle.FromIntPtr(new IntPtr(*((int*)self)));
    gch.Target = t;
    return self;
}

/// <summary>
/// Frees and zeroes the offset-56 handle slot.
/// </summary>
[DebuggerStepThrough, SecurityCritical, CLSCompliant(false)]
internal static unsafe void FreeModifiedGudsHandle(te* self)
{
    var gch = GCHandle.FromIntPtr(new IntPtr(*((int*)self)));
    gch.Free();
    *((int*)self) = 0;
}

/// <summary>
/// Must run before AssignModifiedGudsHandle on the same slot.
/// </summary>
[DebuggerStepThrough, SecuritySafeCritical, CLSCompliant(false)]
internal static unsafe te* AllocModifiedGudsHandle(te* self)
{
    var gch = GCHandle.Alloc(null);
    *((int*)self) = (int)GCHandle.ToIntPtr(gch);
    return self;
}

/// <summary>
/// Handle for the offset-52 slot, which carries onAskNewAbsFile.
/// </summary>
[DebuggerStepThrough, SecurityCritical, CLSCompliant(false)]
internal static unsafe tf* AssignNewAbsFileHandle(tf* self, OnAskNewAbsFileArchiveSvcDelegate t)
{
    var gch = GCHandle.FromIntPtr(new IntPtr(*((int*)self)));
    gch.Target = t;
    return self;
}

/// <summary>
/// Frees and zeroes the offset-52 handle slot.
/// </summary>
[DebuggerStepThrough, SecurityCritical, CLSCompliant(false)]
internal static unsafe void FreeNewAbsFileHandle(tf* self)
{
    var gch = GCHandle.FromIntPtr(new IntPtr(*((int*)self)));
    gch.Free();
    *((int*)self) = 0;
}

/// <summary>
/// Must run before AssignNewAbsFileHandle on the same slot.
/// </summary>
[DebuggerStepThrough, SecuritySafeCritical, CLSCompliant(false)]
internal static unsafe tf* AllocNewAbsFileHandle(tf* self)
{
    var gch = GCHandle.Alloc(null);
    *((int*)self) = (int)GCHandle.ToIntPtr(gch);
    return self;
}

/// <summary>
/// Handle for the offset-48 slot, which carries onAskNckVersionType.
/// </summary>
[DebuggerStepThrough, SecurityCritical, CLSCompliant(false)]
internal static unsafe tg* AssignNckVersionTypeHandle(tg* self, OnAskNckVersionTypeArchiveSvcDelegate t)
{
    var gch = GCHandle.FromIntPtr(new IntPtr(*((int*)self)));
    gch.Target = t;
    return self;
}

/// <summary>
/// Frees and zeroes the offset-48 handle slot.
/// </summary>
[DebuggerStepThrough, SecurityCritical, CLSCompliant(false)]
internal static unsafe void FreeNckVersionTypeHandle(tg* self)
{
    var gch = GCHandle.FromIntPtr(new IntPtr(*((int*)self)));
    gch.Free();
    *((int*)self) = 0;
}

/// <summary>
/// Must run before AssignNckVersionTypeHandle on the same slot.
/// </summary>
[DebuggerStepThrough, SecuritySafeCritical, CLSCompliant(false)]
internal static unsafe tg* AllocNckVersionTypeHandle(tg* self)
{
    var gch = GCHandle.Alloc(null);
    *((int*)self) = (int)GCHandle.ToIntPtr(gch);
    return self;
}

/// <summary>
/// Handle for the offset-44 slot, which carries onAskEvent.
/// </summary>
[DebuggerStepThrough, SecurityCritical, CLSCompliant(false)]
internal static unsafe th* AssignAskEventHandle(th* self, OnAskEventArchiveSvcDelegate t)
{
    var gch = GCHandle.FromIntPtr(new IntPtr(*((int*)self)));
    gch.Target = t;
    return self;
}

/// <summary>
/// Frees and zeroes the offset-44 handle slot.
/// </summary>
[DebuggerStepThrough, SecurityCritical, CLSCompliant(false)]
internal static unsafe void FreeAskEventHandle(th* self)
{
    var gch = GCHandle.FromIntPtr(new IntPtr(*((int*)self)));
    gch.Free();
    *((int*)self) = 0;
}

/// <summary>
/// Must run before AssignAskEventHandle on the same slot.
/// </summary>
[DebuggerStepThrough, SecuritySafeCritical, CLSCompliant(false)]
internal static unsafe th* AllocAskEventHandle(th* self)
{
    var gch = GCHandle.Alloc(null);
    *((int*)self) = (int)GCHandle.ToIntPtr(gch);
    return self;
}

/// <summary>
/// Handle for the offset-40 slot, which carries onAskReadArchive.
/// </summary>
[DebuggerStepThrough, SecurityCritical, CLSCompliant(false)]
internal static unsafe ti* AssignReadArchiveHandle(ti* self, OnAskReadArchiveArchiveSvcDelegate t)
{
    var gch = GCHandle.FromIntPtr(new IntPtr(*((int*)self)));
    gch.Target = t;
    return self;
}

/// <summary>
/// Frees and zeroes the offset-40 handle slot.
/// </summary>
[DebuggerStepThrough, SecurityCritical, CLSCompliant(false)]
internal static unsafe void FreeReadArchiveHandle(ti* self)
{
    var gch = GCHandle.FromIntPtr(new IntPtr(*((int*)self)));
    gch.Free();
    *((int*)self) = 0;
}
}
