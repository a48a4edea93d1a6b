/*
 * Static helpers that work on raw native memory owned by the caller and keep no state of their
 * own. Most either hand a pointer back unchanged or reinterpret a holder's address as the field
 * stored at its start. The rest do small real jobs: size multiplications that saturate instead of
 * wrapping, CfVariant and safe-array lifecycle calls, lazy allocation of string data, and severity
 * bit masks. Vectors of 24-byte elements are handled through AllocateFaArray, OffsetFbByIndex and
 * the iterator helpers. Variant helpers that clear their target, such as AssignVariant and
 * ClearVariant, need that target to have been set up first by InitVariant or CopyVariant.
 */
using System;

static unsafe partial class NativeHalf
{

    /// <summary>
    /// Exchanges the two bytes through a temporary, so after the call *_Left holds the old *_Right
    /// and *_Right holds the old *_Left.
    /// </summary>
    internal static void SwapSbyte(sbyte* _Left, sbyte* _Right)
    {
        sbyte _Tmp = default;
        _Tmp = *_Left;
        *_Left = *_Right;
        *_Right = _Tmp;
    }

    /// <summary>
    /// Returns _Count * 16, or ulong.MaxValue when that product cannot fit. 1152921504606846975 is
    /// ulong.MaxValue / 16 rounded down, so a count of 1152921504606846975 gives
    /// 18446744073709551600, and any larger count saturates.
    /// </summary>
    internal static ulong ScaleBy16Checked(ulong _Count)
    {
        ulong _Size = default;
        // The product is computed before the bound check. In the default unchecked context it can
        // wrap silently, so the check below must overwrite it rather than trust it.
        _Size = _Count * 16UL;
        if ((ulong)(1152921504606846975UL) < _Count)
        {
            _Size = ulong.MaxValue;
        }

        return _Size;
    }

    /// <summary>
    /// Same scheme with a factor of 2. 9223372036854775807 is ulong.MaxValue / 2 rounded down, so
    /// any larger count saturates to ulong.MaxValue instead of wrapping to a small size.
    /// </summary>
    internal static ulong ScaleBy2Checked(ulong _Count)
    {
        ulong _Size = default;
        _Size = _Count * 2UL;
        if ((ulong)(9223372036854775807UL) < _Count)
        {
            _Size = ulong.MaxValue;
        }

        return _Size;
    }

    /// <summary>
    /// Hands its argument back untouched, as do the other Forward* helpers in this class. They pass
    /// pointers through and do no work.
    /// </summary>
    internal static std.ListNode** ForwardListNodePointer(std.ListNode** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies the node pointer stored at _Val into the slot at _Ptr. The list head argument is not
    /// read.
    /// </summary>
    internal static void CopyListNodePointer(std.ListHead* __unnamed000, std.ListNode** _Ptr, std.ListNode** _Val)
    {
        *_Ptr = *_Val;
    }

    internal static std.TreeNode** ForwardTreeNodePointer(std.TreeNode** _Val)
    {
        return _Val;
    }

    internal static void CopyTreeNodePointer(std.ListHeadVoid* __unnamed000, std.TreeNode** _Ptr, std.TreeNode** _Val)
    {
        *_Ptr = *_Val;
    }

    internal static std.MapNode** ForwardMapNodePointer(std.MapNode** _Val)
    {
        return _Val;
    }

    internal static void CopyMapNodePointer(std.MapHead* __unnamed000, std.MapNode** _Ptr, std.MapNode** _Val)
    {
        *_Ptr = *_Val;
    }

    /// <summary>
    /// Multiplies by 56 with saturation. 329406144173384850 * 56 = 18446744073709551600 is the
    /// largest product that fits, so counts above that bound return ulong.MaxValue.
    /// </summary>
    internal static ulong ScaleBy56Checked(ulong _Count)
    {
        ulong _Size = default;
        _Size = _Count * 56UL;
        if ((ulong)(329406144173384850UL) < _Count)
        {
            _Size = ulong.MaxValue;
        }

        return _Size;
    }

    /// <summary>
    /// Multiplies by 48 with saturation. 384307168202282325 * 48 = 18446744073709551600, so counts
    /// above that bound return ulong.MaxValue.
    /// </summary>
    internal static ulong ScaleBy48Checked(ulong _Count)
    {
        ulong _Size = default;
        _Size = _Count * 48UL;
        if ((ulong)(384307168202282325UL) < _Count)
        {
            _Size = ulong.MaxValue;
        }

        return _Size;
    }

    internal static std.IntComparer* ForwardIntComparer(std.AllocatorA* _Alloc, std.IntComparer* _Location)
    {
        return _Location;
    }

    internal static std.JaNode* ForwardJaNodeFromDb(std.AllocatorB* _Alloc, std.JaNode* _Location)
    {
        return _Location;
    }

    internal static std.JaNode* ForwardJaNodeFromDc(std.AllocatorC* _Alloc, std.JaNode* _Location)
    {
        return _Location;
    }

    internal static std.ib.BxtyB* ForwardBxtyIb(std.ib.BxtyB* _Arg)
    {
        return _Arg;
    }

    internal static std.ic.BxtyC* ForwardBxtyIc(std.ic.BxtyC* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes _Ptr into the first pointer-sized slot of _This and returns _This. _Dt does not
    /// affect the result.
    /// </summary>
    internal static std.LinkBase* StoreLocalePointers(std.LinkBase* _This, __crt_locale_pointers* _Ptr, detail.EqNode* _Dt)
    {
        *(__crt_locale_pointers**)_This = _Ptr;
        return _This;
    }

    internal static CCfVariant* ForwardVariant(CCfVariant* _Arg)
    {
        return _Arg;
    }

    internal static std.ListHead* ForwardListHead(std.ListHead* _Arg)
    {
        return _Arg;
    }

    internal static std.ListHeadVoid* ForwardListHeadVoid(std.ListHeadVoid* _Arg)
    {
        return _Arg;
    }

    internal static std.MapHead* ForwardMapHead(std.MapHead* _Arg)
    {
        return _Arg;
    }

    internal static std.KgNode* ForwardKg(std.KgNode* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The body is empty, so neither argument is changed. The same holds for the other Reset*
    /// methods in this class.
    /// </summary>
    internal static void ResetListNodePointer(std.ListHead* __unnamed000, std.ListNode** _Ptr)
    {
    }

    internal static void ResetTreeNodePointer(std.ListHeadVoid* __unnamed000, std.TreeNode** _Ptr)
    {
    }

    internal static void ResetMapNodePointer(std.MapHead* __unnamed000, std.MapNode** _Ptr)
    {
    }

    internal static std.VariantHolder* ForwardKz(std.VariantHolder* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the number of 16-byte variants between two iterators. Both arguments are addresses
    /// of iterators, so each is dereferenced before subtracting.
    /// </summary>
    internal static long CountVariantRange(CCfVariant** _First, CCfVariant** _Last)
    {
        long _Count = default;
        // The subtraction is done on byte pointers, so the difference is in bytes rather than in
        // elements.
        _Count = (long)((byte*)(*_Last) - (byte*)(*_First));
        // Shifting right by 4 divides by the 16-byte variant size. For example, iterators 48 bytes
        // apart give 48 >> 4 = 3 elements.
        _Count = _Count >> 4;
        return _Count;
    }

    internal static std.LlNode* ForwardLl(std.LlNode* _Arg)
    {
        return _Arg;
    }

    internal static sbyte** ForwardSbytePointer(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static std.IntComparer* ForwardIoArgument(std.IntComparer* _Arg)
    {
        return _Arg;
    }

    internal static std.JaNode* ForwardJaArgument(std.JaNode* _Arg)
    {
        return _Arg;
    }

    internal static char** ForwardCharPointer(char** _Arg)
    {
        return _Arg;
    }

    internal static sbyte* ForwardSbyte(sbyte* _Arg)
    {
        return _Arg;
    }

    internal static std.ListNode** ForwardListNodeArgument(std.ListNode** _Arg)
    {
        return _Arg;
    }

    internal static std.TreeNode** ForwardTreeNodeArgument(std.TreeNode** _Arg)
    {
        return _Arg;
    }

    internal static std.MapNode** ForwardMapNodeArgument(std.MapNode** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Treats _This as a ListHead and passes it, together with _Pnode, to dla.
    /// </summary>
    internal static void InsertListNode(std.ImNode* _This, std.ListNode* _Pnode)
    {
        std.ListHead* list = default;
        list = (std.ListHead*)_This;
        dla(list, _Pnode);
    }

    internal static detail.EqNode* ForwardEq(detail.EqNode* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the locale pointer that _Val2 points at into the start of _This. Only _Val2 affects
    /// the stored value.
    /// </summary>
    internal static std.LinkNode* InitLinkFromLocale(std.LinkNode* _This, std._One_then_variadic_args_t __unnamed000, detail.EqNode* _Val1, __crt_locale_pointers** _Val2)
    {
        *(__crt_locale_pointers**)_This = *_Val2;
        return _This;
    }

    internal static std.IjNode* ForwardIj(std.IjNode* _Arg)
    {
        return _Arg;
    }

    internal static CCfVariant* ForwardVariantPointer(CCfVariant* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Gives the same byte-difference-over-16 count as CountVariantRange. The tag argument only
    /// selects this overload.
    /// </summary>
    internal static long CountVariantRangeTagged(CCfVariant** _First, CCfVariant** _Last, std.random_access_iterator_tag __unnamed002)
    {
        long _Diff = default;
        _Diff = (long)((byte*)(*_Last) - (byte*)(*_First));
        _Diff = _Diff >> 4;
        return _Diff;
    }

    internal static CCfVariant* AdvanceVariant(CCfVariant* _Src, long __unnamed001)
    {
        return _Src;
    }

    internal static CCfVariant* ForwardVariantAddress(CCfVariant* _Ptr)
    {
        return _Ptr;
    }

    internal static std._Unused_parameter* ReturnUnusedParameter(std._Unused_parameter* _This, std.bs* _Unused)
    {
        return _This;
    }

    /// <summary>
    /// Overwrites the iterator at _It with the raw variant pointer _UIt.
    /// </summary>
    internal static void AssignVariantIterator(CCfVariant** _It, CCfVariant* _UIt)
    {
        *_It = _UIt;
    }

    /// <summary>
    /// Clears the variant in place through CfVariantClear. The holder argument is not read.
    /// </summary>
    internal static void ClearVariant(std.VariantHolder* __unnamed000, CCfVariant* _Ptr)
    {
        CfVariantClear((tagCFVARIANT*)_Ptr);
    }

    /// <summary>
    /// Clears the variant's contents and, depending on the flags, also frees its 16-byte storage.
    /// </summary>
    internal static void* DestroyVariant(CCfVariant* _This, uint _Controlflags)
    {
        CfVariantClear((tagCFVARIANT*)_This);
        // Only bit 0 of the control flags triggers the delete. With flags of 0 the variant is
        // cleared but its memory stays allocated.
        if ((_Controlflags & 1U) != 0U)
        {
            delete(_This, (ulong)(16UL));
        }

        // The same address is returned even after deletion, so when bit 0 was set the caller must
        // not dereference it.
        return _This;
    }

    internal static __crt_locale_pointers** ForwardLocalePointers(__crt_locale_pointers** _Arg)
    {
        return _Arg;
    }

    internal static std._One_then_variadic_args_t* ForwardOneThenVariadicArgs(std._One_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reinterprets the allocator as an ImNode and lets dpv build the node from _Val. The tag
    /// arguments only select this overload.
    /// </summary>
    internal static std.ListNode* ConstructIjFromDa(std.AllocatorA* _This, std.IjNode* _Val, std.AllocatorA._Copy_tag __unnamed001, std.bx __unnamed002)
    {
        std.ImNode* node = default;
        node = (std.ImNode*)_This;
        return dpv(node, _Val);
    }

    /// <summary>
    /// Reinterprets the allocator as a TreeHead and passes it, with _Val, to dpx.
    /// </summary>
    internal static std.TreeNode* ConstructIuFromDb(std.AllocatorB* _This, std.IwNode* _Val, std.AllocatorB._Copy_tag __unnamed001, std.bx __unnamed002)
    {
        std.TreeHead* head = default;
        head = (std.TreeHead*)_This;
        return dpx(head, _Val);
    }

    /// <summary>
    /// Reinterprets the allocator as a MapHeadLink and passes it, with _Val, to dpz.
    /// </summary>
    internal static std.MapNode* ConstructJfFromDc(std.AllocatorC* _This, std.JhNode* _Val, std.AllocatorC._Copy_tag __unnamed001, std.bx __unnamed002)
    {
        std.MapHeadLink* head = default;
        head = (std.MapHeadLink*)_This;
        return dpz(head, _Val);
    }

    /// <summary>
    /// Reinterprets the tree head as a ListHeadVoid so that dle can take it along with _Pnode.
    /// </summary>
    internal static void ReleaseTreeNodeFromIz(std.TreeHead* _This, std.TreeNode* _Pnode)
    {
        std.ListHeadVoid* head = default;
        head = (std.ListHeadVoid*)_This;
        dle(head, _Pnode);
    }

    /// <summary>
    /// Reinterprets the map head link as a MapHead so that dli can take it along with _Pnode.
    /// </summary>
    internal static void ReleaseMapNodeFromJk(std.MapHeadLink* _This, std.MapNode* _Pnode)
    {
        std.MapHead* head = default;
        head = (std.MapHead*)_This;
        dli(head, _Pnode);
    }

    internal static std.IwNode* ForwardIw(std.IwNode* _Arg)
    {
        return _Arg;
    }

    internal static std.JhNode* ForwardJh(std.JhNode* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Builds a copy of _Val in the storage at _Ptr, which may hold no valid variant yet.
    /// </summary>
    internal static void CopyVariant(std.VariantHolder* __unnamed000, CCfVariant* _Ptr, CCfVariant* _Val)
    {
        // Init runs before Copy so that the destination starts as an empty variant rather than as
        // whatever bytes were in that memory.
        CfVariantInit((tagCFVARIANT*)_Ptr);
        CfVariantCopy((tagCFVARIANT*)_Ptr, (tagCFVARIANT*)_Val);
    }

    /// <summary>
    /// Returns the sz buffer held inside the string data block. GetStringBufferData below returns
    /// the same value.
    /// </summary>
    internal static ushort* GetStringBuffer(CCfString.CCfStringData* _Arg)
    {
        return ((CCfString.CCfStringData*)_Arg)->sz;
    }

    /// <summary>
    /// Returns the data block's own address, reinterpreted as a pointer to a ushort pointer.
    /// </summary>
    internal static ushort** GetStringBufferPointer(CCfString.CCfStringData* _Arg)
    {
        return (ushort**)_Arg;
    }

    internal static ushort* GetStringBufferData(CCfString.CCfStringData* _Arg)
    {
        return ((CCfString.CCfStringData*)_Arg)->sz;
    }

    /// <summary>
    /// Leaves the string with no data block. EnsureStringData allocates one later, on first need.
    /// </summary>
    internal static CCfString* InitEmptyString(CCfString* _This)
    {
        ((CCfString*)_This)->m_pData = null;
        return _This;
    }

    /// <summary>
    /// Starts from a null data pointer so that dqo never sees leftover bytes in m_pData, then lets
    /// dqo take rhs.
    /// </summary>
    internal static CCfString* InitString(CCfString* _This, char* rhs)
    {
        ((CCfString*)_This)->m_pData = null;
        dqo(_This, rhs);
        return _This;
    }

    /// <summary>
    /// Unlike InitString, m_pData is not reset first, so dqo receives the string's existing data
    /// block.
    /// </summary>
    internal static CCfString* AssignString(CCfString* _This, char* rhs)
    {
        dqo(_This, rhs);
        return _This;
    }

    /// <summary>
    /// Allocates the data block lazily and returns m_pData reinterpreted as ushort**.
    /// </summary>
    internal static ushort** EnsureStringData(CCfString* _This)
    {
        // Allocation happens only while m_pData is null. Once a block is stored, later calls
        // return it without allocating again.
        if (null == ((CCfString*)_This)->m_pData)
        {
            CCfString.CCfStringData* data = default;
            CCfString.CCfStringData* allocated = default;
            // Requests a fixed 16 bytes and, if that succeeds, hands the raw block to evk, whose
            // result becomes m_pData.
            allocated = (CCfString.CCfStringData*)@new((ulong)(16UL));
            if (allocated != null)
            {
                data = evk(allocated);
            }
            else
            {
                // If the allocation returns null, m_pData stays null and the caller receives null.
                // The next call simply tries to allocate again.
                data = null;
            }

            ((CCfString*)_This)->m_pData = data;
        }

        return (ushort**)((CCfString*)_This)->m_pData;
    }

    /// <summary>
    /// Frees _Ptr unconditionally. The node argument is not read.
    /// </summary>
    internal static void FreeLocaleRy(detail.RyNode* _This, __crt_locale_pointers* _Ptr)
    {
        _free_locale(_Ptr);
    }

    internal static char* GetSmartStringBuffer(CCfSmartString.CCfSmartStringData* _Arg)
    {
        return ((CCfSmartString.CCfSmartStringData*)_Arg)->sz;
    }


    /// <summary>
    /// Builds the single-bit mask for BitNo with the low four bits always cleared. BitNo 5 gives
    /// 0x20, while any BitNo from 0 to 3 gives 0. C# reduces a uint shift count to its low five
    /// bits, so BitNo 36 shifts by 4 and gives 0x10.
    /// </summary>
    internal static uint BitMaskFromBit(byte BitNo)
    {
        return (1U << BitNo) & 0xfffffff0U;
    }

    /// <summary>
    /// Sets or clears one bit of *Mask, using the same mask as BitMaskFromBit.
    /// </summary>
    internal static void SetMaskBit(uint* Mask, byte BitNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Activate)
    {
        // For BitNo below 4 the mask is 0. Setting then adds nothing, and clearing ANDs with all
        // ones, so *Mask stays as it was in both cases.
        if (Activate)
        {
            *Mask |= (1U << BitNo) & 0xfffffff0U;
        }
        else
        {
            *Mask &= ~((1U << BitNo) & 0xfffffff0U);
        }
    }

    internal static void DisposeTraceMessage(Tracing.TraceMessage* _This)
    {
        dcx(_This);
    }

    /// <summary>
    /// Passes Text to dri under the String parameter type and returns _This so that calls can be
    /// chained. AssignTraceText does the same with a different parameter name.
    /// </summary>
    internal static Tracing.TraceMessage* SetTraceText(Tracing.TraceMessage* _This, sbyte* Text)
    {
        dri(_This, Tracing.ParameterTypes.Values.String, Text);
        return _This;
    }

    internal static sbyte* GetTraceText(Tracing.TraceMessage* _Arg)
    {
        return ((Tracing.TraceMessage*)_Arg)->Text;
    }

    internal static Tracing.TraceMessage* AssignTraceText(Tracing.TraceMessage* Message, sbyte* Text)
    {
        dri(Message, Tracing.ParameterTypes.Values.String, Text);
        return Message;
    }

    /// <summary>
    /// Replaces the whole mask with the severity value, including its low four bits. SetSeverityBit
    /// can never set those bits.
    /// </summary>
    internal static Tracing.TraceSeverityMask* SetSeverityType(Tracing.TraceSeverityMask* _This, Tracing.Severity.Type SeverityType)
    {
        ((Tracing.TraceSeverityMask*)_This)->Mask = (uint)SeverityType;
        return _This;
    }

    /// <summary>
    /// ORs in one bit masked as in BitMaskFromBit, so a BitNo below 4 leaves Mask unchanged.
    /// </summary>
    internal static Tracing.TraceSeverityMask* SetSeverityBit(Tracing.TraceSeverityMask* _This, byte BitNo)
    {
        ((Tracing.TraceSeverityMask*)_This)->Mask |= (1U << BitNo) & 0xfffffff0U;
        return _This;
    }

    internal static uint GetSeverityMask(Tracing.TraceSeverityMask* _Arg)
    {
        return (uint)((Tracing.TraceSeverityMask*)_Arg)->Mask;
    }

    /// <summary>
    /// Treats the holder's own address as the address of the handle pointer stored at its start.
    /// ForwardRzHandle returns exactly the same pointer.
    /// </summary>
    internal static HmiGfx.EsCustomTypeHandle_** ReinterpretRzHandle(HmiGfx.RzHandle* _This)
    {
        return (HmiGfx.EsCustomTypeHandle_**)_This;
    }

    internal static HmiGfx.EsCustomTypeHandle_** ForwardRzHandle(HmiGfx.RzHandle* _This)
    {
        return (HmiGfx.EsCustomTypeHandle_**)_This;
    }

    /// <summary>
    /// Sets the custom type handle to null and returns the holder. It does not free anything.
    /// </summary>
    internal static HmiGfx.RzHandle* ClearRzHandle(HmiGfx.RzHandle* _This)
    {
        ((HmiGfx.RzHandle*)_This)->_CustomTypeObject = null;
        return _This;
    }

    internal static __crt_locale_pointers* GetSaLocale(std.LocaleHolderA* _Arg)
    {
        return ((std.LocaleHolderA*)_Arg)->_Ptr;
    }

    /// <summary>
    /// Calls _free_locale only when _Ptr is non-null, so an empty holder is skipped. The same
    /// pattern appears in FreeSf and FreeSo.
    /// </summary>
    internal static void FreeSa(std.LocaleHolderA* holder)
    {
        if (((std.LocaleHolderA*)holder)->_Ptr != null)
        {
            _free_locale(((std.LocaleHolderA*)holder)->_Ptr);
        }
    }

    internal static __crt_locale_pointers** ReinterpretSbPointer(std.LocaleHolderB* _Arg)
    {
        return (__crt_locale_pointers**)_Arg;
    }

    internal static detail.RyNode* ReinterpretSbRy(std.LocaleHolderB* _Arg)
    {
        return (detail.RyNode*)_Arg;
    }

    internal static __crt_locale_pointers** ReinterpretScPointer(std.LocaleHolderC* _Arg)
    {
        return (__crt_locale_pointers**)_Arg;
    }

    internal static detail.RyNode* ReinterpretScRy(std.LocaleHolderC* _Arg)
    {
        return (detail.RyNode*)_Arg;
    }

    /// <summary>
    /// Stores _Ptr in the holder. The deleter argument _Dt is not kept.
    /// </summary>
    internal static std.LocaleHolderA* InitSaFromLocale(std.LocaleHolderA* _This, __crt_locale_pointers* _Ptr, detail.RyNode* _Dt)
    {
        ((std.LocaleHolderA*)_This)->_Ptr = _Ptr;
        return _This;
    }

    internal static HmiGfx.EsCustomTypeHandle_* NullCustomTypeHandle()
    {
        return null;
    }

    internal static std.LocaleHolderB* InitSbFromLocale(std.LocaleHolderB* _This, __crt_locale_pointers* _Ptr, detail.RyNode* _Dt)
    {
        ((std.LocaleHolderB*)_This)->_Ptr = _Ptr;
        return _This;
    }

    internal static detail.RyNode* ForwardRy(detail.RyNode* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the locale pointer that _Val2 points at. _Val1 and the tag do not affect the result.
    /// </summary>
    internal static std.LocaleHolderC* InitScFromLocale(std.LocaleHolderC* _This, std._One_then_variadic_args_t __unnamed000, detail.RyNode* _Val1, __crt_locale_pointers** _Val2)
    {
        ((std.LocaleHolderC*)_This)->_Ptr = *_Val2;
        return _This;
    }

    internal static void FreeLocaleSe(detail.SeNode* _This, __crt_locale_pointers* _Ptr)
    {
        _free_locale(_Ptr);
    }

    internal static __crt_locale_pointers* GetSfLocale(std.LocaleHolderF* _Arg)
    {
        return ((std.LocaleHolderF*)_Arg)->_Ptr;
    }

    internal static void FreeSf(std.LocaleHolderF* holder)
    {
        if (((std.LocaleHolderF*)holder)->_Ptr != null)
        {
            _free_locale(((std.LocaleHolderF*)holder)->_Ptr);
        }
    }

    internal static __crt_locale_pointers** ReinterpretSgPointer(std.LocaleHolderG* _Arg)
    {
        return (__crt_locale_pointers**)_Arg;
    }

    internal static detail.SeNode* ReinterpretSgSe(std.LocaleHolderG* _Arg)
    {
        return (detail.SeNode*)_Arg;
    }

    internal static __crt_locale_pointers** ReinterpretShPointer(std.LocaleHolderH* _Arg)
    {
        return (__crt_locale_pointers**)_Arg;
    }

    internal static detail.SeNode* ReinterpretShSe(std.LocaleHolderH* _Arg)
    {
        return (detail.SeNode*)_Arg;
    }

    internal static std.LocaleHolderF* InitSfFromLocale(std.LocaleHolderF* _This, __crt_locale_pointers* _Ptr, detail.SeNode* _Dt)
    {
        ((std.LocaleHolderF*)_This)->_Ptr = _Ptr;
        return _This;
    }

    internal static std.LocaleHolderG* InitSgFromLocale(std.LocaleHolderG* _This, __crt_locale_pointers* _Ptr, detail.SeNode* _Dt)
    {
        ((std.LocaleHolderG*)_This)->_Ptr = _Ptr;
        return _This;
    }

    internal static detail.SeNode* ForwardSe(detail.SeNode* _Arg)
    {
        return _Arg;
    }

    internal static std.LocaleHolderH* InitShFromLocale(std.LocaleHolderH* _This, std._One_then_variadic_args_t __unnamed000, detail.SeNode* _Val1, __crt_locale_pointers** _Val2)
    {
        ((std.LocaleHolderH*)_This)->_Ptr = *_Val2;
        return _This;
    }

    internal static void ResetContainerBase(std._Container_base0* _This, std._Container_base0* _Other)
    {
    }

    internal static void FreeLocaleSj(detail.SjNode* _This, __crt_locale_pointers* _Ptr)
    {
        _free_locale(_Ptr);
    }

    /// <summary>
    /// Nulls ptr before calling dtj, so the holder starts empty and dtj never reads garbage there.
    /// </summary>
    internal static CCfSafeArray* CreateSafeArray(CCfSafeArray* _This, ushort vt, uint uDims, uint ulCount, int lLowerBound)
    {
        ((CCfSafeArray*)_This)->ptr = null;
        dtj(_This, vt, uDims, ulCount, lLowerBound);
        return _This;
    }

    /// <summary>
    /// Destroys the array and then nulls ptr, so the holder no longer points at destroyed memory.
    /// The status from the destroy call is discarded here.
    /// </summary>
    internal static void DestroySafeArray(CCfSafeArray* _This)
    {
        CfSafeArrayDestroy(((CCfSafeArray*)_This)->ptr);
        ((CCfSafeArray*)_This)->ptr = null;
    }

    /// <summary>
    /// Behaves like DestroySafeArray but returns the status from CfSafeArrayDestroy. ptr is nulled
    /// whatever that status is.
    /// </summary>
    internal static uint DestroySafeArrayWithResult(CCfSafeArray* _This)
    {
        uint result = default;
        result = CfSafeArrayDestroy(((CCfSafeArray*)_This)->ptr);
        ((CCfSafeArray*)_This)->ptr = null;
        return result;
    }

    /// <summary>
    /// Forwards the index array and value pointer to CfSafeArrayPutElement for the held array and
    /// returns its status unchanged.
    /// </summary>
    internal static uint PutSafeArrayElement(CCfSafeArray* _This, int* rgIndices, void* pv)
    {
        return CfSafeArrayPutElement(((CCfSafeArray*)_This)->ptr, rgIndices, pv);
    }

    /// <summary>
    /// Calls dcf on _This first and only then dce with src. This order is kept for every copy.
    /// </summary>
    internal static CCfUUID* CopyUuid(CCfUUID* _This, tagCFUUID* src)
    {
        dcf(_This);
        dce(_This, src);
        return _This;
    }

    internal static void ResetUuid(CCfUUID* _This)
    {
    }

    /// <summary>
    /// Puts the variant into the empty state through CfVariantInit and returns _This.
    /// </summary>
    internal static CCfVariant* InitVariant(CCfVariant* _This)
    {
        CfVariantInit((tagCFVARIANT*)_This);
        return _This;
    }

    /// <summary>
    /// Replaces the contents of _This with a copy of _var. _This must already hold a valid variant,
    /// because it is cleared first.
    /// </summary>
    internal static CCfVariant* AssignVariant(CCfVariant* _This, CCfVariant* _var)
    {
        // Skipping self-assignment matters, because clearing _This would otherwise wipe the source
        // before it could be copied.
        if (_This != _var)
        {
            // The sequence is Clear to drop the old contents, Init to reset to empty, then Copy
            // from the source.
            CfVariantClear((tagCFVARIANT*)_This);
            CfVariantInit((tagCFVARIANT*)_This);
            CfVariantCopy((tagCFVARIANT*)_This, (tagCFVARIANT*)_var);
        }

        return _This;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool VariantHasType(CCfVariant* _This, ushort vartype, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bTypeOnly)
    {
        // With bTypeOnly, only the low 12 bits of the requested type are compared, so flag bits
        // above them in vartype are dropped. The stored vt is masked the same way, so a stored
        // value that carries such flags still matches its base type.
        if (bTypeOnly)
        {
            vartype = (ushort)(vartype & 0xfff);
            return vartype == (((CCfVariant*)_This)->vt & 0xfff);
        }

        // Without bTypeOnly the comparison is exact, so a stored vt of 0x2003 does not match a
        // requested 0x0003.
        return vartype == ((CCfVariant*)_This)->vt;
    }

    /// <summary>
    /// Orders two elements by the int stored in their first four bytes.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsLessFa(std.ElementPointer* _Left, std.ElementPointer* _Right)
    {
        bool _Ans = default;
        _Ans = *(int*)_Left < *(int*)_Right;
        return _Ans;
    }

    internal static HmiGfx.EsScreenHandle_** ReinterpretSlHandle(HmiGfx.ScreenHandleHolder* holder)
    {
        return (HmiGfx.EsScreenHandle_**)holder;
    }

    internal static HmiGfx.EsScreenHandle_** ForwardSlHandle(HmiGfx.ScreenHandleHolder* _This)
    {
        return (HmiGfx.EsScreenHandle_**)_This;
    }

    internal static HmiGfx.ScreenHandleHolder* ClearSlHandle(HmiGfx.ScreenHandleHolder* _This)
    {
        ((HmiGfx.ScreenHandleHolder*)_This)->_ScreenObject = null;
        return _This;
    }

    internal static HmiGfx.EsPropertyPartCollectionHandle_** ReinterpretSmHandle(HmiGfx.PropertyPartHolder* _This)
    {
        return (HmiGfx.EsPropertyPartCollectionHandle_**)_This;
    }

    internal static HmiGfx.EsPropertyPartCollectionHandle_** ForwardSmHandle(HmiGfx.PropertyPartHolder* _This)
    {
        return (HmiGfx.EsPropertyPartCollectionHandle_**)_This;
    }

    internal static HmiGfx.PropertyPartHolder* ClearSmHandle(HmiGfx.PropertyPartHolder* _This)
    {
        ((HmiGfx.PropertyPartHolder*)_This)->_PartCollection = null;
        return _This;
    }

    internal static ICfMapIDToVariant* GetSnMap(MapHolder* _Arg)
    {
        return *(ICfMapIDToVariant**)_Arg;
    }

    /// <summary>
    /// Copies the first pointer-sized word of the allocator into _Location and returns _Location.
    /// CopyBrFromDaArgument below does the same.
    /// </summary>
    internal static std.BrNode* CopyBrFromDa(std.AllocatorA* _Alloc, std.BrNode* _Location)
    {
        *(void**)_Location = *(void**)_Alloc;
        return _Location;
    }

    /// <summary>
    /// Compares only the element pointer stored at the start of each iterator pair. IsEqualFi is
    /// its exact negation.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNotEqualFi(std.IteratorPair* _This, std.IteratorPair* _Right)
    {
        return *(std.ElementPointer**)_This != *(std.ElementPointer**)_Right;
    }

    internal static std.ElementPointer* GetBmFirst(std.IteratorBase* _Arg)
    {
        return (std.ElementPointer*)((std.IteratorBase*)_Arg)->_Ptr;
    }

    internal static std.ElementPointer* ForwardFa(std.ElementPointer* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Elements are 24 bytes apart, so position 3 lies 72 bytes past _Myfirst. No bounds check is
    /// made against the vector's size.
    /// </summary>
    internal static std.ElementPointer* OffsetFbByIndex(std.VectorBase* _This, ulong _Pos)
    {
        return (std.ElementPointer*)((byte*)((std.VectorBase*)_This)->_Myfirst + (_Pos * 24UL));
    }

    /// <summary>
    /// Copies the vector's first pointer-sized word, reached through _This, into the iterator at
    /// _Location.
    /// </summary>
    internal static std.IteratorBase* CopyBmFromFb(std.VectorBase* _This, std.IteratorBase* _Location)
    {
        *(void**)_Location = *(void**)_This;
        return _Location;
    }

    internal static void ClearFb(std.VectorBase* _Vector)
    {
        dwe(_Vector);
    }

    internal static __crt_locale_pointers* GetSoLocale(std.SoHolder* _Arg)
    {
        return ((std.SoHolder*)_Arg)->_Ptr;
    }

    internal static void FreeSo(std.SoHolder* holder)
    {
        if (((std.SoHolder*)holder)->_Ptr != null)
        {
            _free_locale(((std.SoHolder*)holder)->_Ptr);
        }
    }

    internal static ClearableHolder* ClearSk(ClearableHolder* _This)
    {
        ((ClearableHolder*)_This)->m_pStream = null;
        return _This;
    }

    internal static MapHolder* ClearSn(MapHolder* _This)
    {
        ((MapHolder*)_This)->lpVtbl = null;
        return _This;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsEqualFi(std.IteratorPair* _This, std.IteratorPair* _Right)
    {
        return *(std.ElementPointer**)_This == *(std.ElementPointer**)_Right;
    }

    internal static std.ElementPointer* GetFiFirst(std.IteratorPair* _This)
    {
        return *(std.ElementPointer**)_This;
    }

    /// <summary>
    /// Stores _Parg as the iterator's element pointer. _Pvector is not recorded.
    /// </summary>
    internal static std.IteratorBase* InitBmFromFa(std.IteratorBase* _This, std.ElementPointer* _Parg, std._Container_base0* _Pvector)
    {
        *(std.ElementPointer**)_This = _Parg;
        return _This;
    }

    internal static std.ElementPointer** ReinterpretIqFaPointer(std.VectorHead* _Arg)
    {
        return (std.ElementPointer**)_Arg;
    }

    internal static std.ElementPointer** ReinterpretIqFaArgument(std.VectorHead* _Arg)
    {
        return (std.ElementPointer**)_Arg;
    }

    internal static std.IrIterator* ReinterpretIqIr(std.VectorHead* _Arg)
    {
        return (std.IrIterator*)_Arg;
    }

    internal static std.AllocatorIt* ReinterpretIqIt(std.VectorHead* _Arg)
    {
        return (std.AllocatorIt*)_Arg;
    }

    internal static __crt_locale_pointers** ReinterpretSpPointer(std.LocaleSpHolder* _Arg)
    {
        return (__crt_locale_pointers**)_Arg;
    }

    internal static detail.SjNode* ReinterpretSpSj(std.LocaleSpHolder* _Arg)
    {
        return (detail.SjNode*)_Arg;
    }

    /// <summary>
    /// Compares the two pointed-to ints. The comparer argument is not read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsLessInt(std.IntComparer* _Comparer, int* _Left, int* _Right)
    {
        return (*_Left) < (*_Right);
    }

    internal static int* ReinterpretIjInt(std.AllocatorA* _This, std.IjNode* _Val)
    {
        return (int*)_Val;
    }

    internal static std.IrIterator* ReinterpretKpIr(std.KpHead* _Arg)
    {
        return (std.IrIterator*)_Arg;
    }

    internal static std.AllocatorIt* ReinterpretKpIt(std.KpHead* _Arg)
    {
        return (std.AllocatorIt*)_Arg;
    }

    internal static void ResetFiPair(std.IteratorPair* _This, std.IteratorPair* _Right)
    {
    }

    internal static std.IteratorPair* InitFiFromFa(std.IteratorPair* _This, std.ElementPointer* _Parg, std._Container_base0* _Pvector)
    {
        *(std.ElementPointer**)_This = _Parg;
        return _This;
    }

    internal static std.IrIterator* ReinterpretIqIrArgument(std.VectorHead* _Arg)
    {
        return (std.IrIterator*)_Arg;
    }

    internal static void ResetIqPair(std.VectorHead* _This, std.VectorHead* _Right)
    {
    }

    internal static void ResetIq(std.VectorHead* _This)
    {
    }

    /// <summary>
    /// Reinterprets the vector as its allocator and passes the half-open range [_First, _Last) to
    /// dxo together with it.
    /// </summary>
    internal static void AppendFaRange(std.VectorBase* _This, std.ElementPointer* _First, std.ElementPointer* _Last)
    {
        std.AllocatorIt* allocator = default;
        allocator = (std.AllocatorIt*)_This;
        dxo(_First, _Last, allocator);
    }

    internal static __crt_locale_pointers** ReinterpretSqPointer(std.SqHolder* _Arg)
    {
        return (__crt_locale_pointers**)_Arg;
    }

    internal static detail.SjNode* ReinterpretSqSj(std.SqHolder* _Arg)
    {
        return (detail.SjNode*)_Arg;
    }

    /// <summary>
    /// Reads the BqNode pointer held at the start of _This and returns the address 32 bytes into
    /// that node. GetBrPlus32Copy computes the same result.
    /// </summary>
    internal static std.IjNode* GetBrPlus32(std.BrNode* _This)
    {
        std.IjNode* value = default;
        std.BqNode* node = default;
        node = *(std.BqNode**)_This;
        value = (std.IjNode*)((byte*)node + 32);
        return value;
    }

    internal static std.IrIterator* ReinterpretKpIrArgument(std.KpHead* _Arg)
    {
        return (std.IrIterator*)_Arg;
    }

    internal static std.SoHolder* InitSoFromLocale(std.SoHolder* _This, __crt_locale_pointers* _Ptr, detail.SjNode* _Dt)
    {
        ((std.SoHolder*)_This)->_Ptr = _Ptr;
        return _This;
    }

    internal static std.VectorBase* ForwardFb(std.VectorBase* _Arg)
    {
        return _Arg;
    }

    internal static std.ElementPointer* DereferenceBm(std.IteratorBase* _It)
    {
        return *(std.ElementPointer**)_It;
    }

    internal static HmiGfx.EsScreenHandle_* NullScreenHandle()
    {
        return null;
    }

    internal static HmiGfx.EsPropertyPartCollectionHandle_* NullPropertyPartHandle()
    {
        return null;
    }

    internal static std.IiNode* ForwardIi(std.IiNode* _Val)
    {
        return _Val;
    }

    internal static std.IrIterator* ForwardIr(std.IrIterator* _Val)
    {
        return _Val;
    }

    internal static std.AllocatorIt* ForwardIt(std.AllocatorIt* _Arg)
    {
        return _Arg;
    }

    internal static int* ReinterpretIjIntArgument(std.IjNode* _Val)
    {
        return (int*)_Val;
    }

    internal static std.IjNode* GetBrPlus32Copy(std.BrNode* _This)
    {
        std.IjNode* value = default;
        std.BqNode* node = default;
        node = *(std.BqNode**)_This;
        value = (std.IjNode*)((byte*)node + 32);
        return value;
    }

    internal static std.BrNode* CopyBrFromDaArgument(std.AllocatorA* _Alloc, std.BrNode* _Location)
    {
        *(void**)_Location = *(void**)_Alloc;
        return _Location;
    }

    internal static std.ElementPointer* GetBmFirstCopy(std.IteratorBase* _This)
    {
        return *(std.ElementPointer**)_This;
    }

    internal static std.AllocatorIt* ForwardItHandle(std.AllocatorIt* _This)
    {
        return _This;
    }

    internal static std.IjNode* ForwardIjHandle(std.IjNode* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns the largest element count whose 24-byte total still fits in a ulong:
    /// 768614336404564650 * 24 = 18446744073709551600. This bound matches the saturation check in
    /// AllocateFaArray.
    /// </summary>
    internal static ulong GetMaxElementCount(std.VectorBase* _This)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// Allocates room for _Count 24-byte elements and picks the allocation path from the total byte
    /// size.
    /// </summary>
    internal static std.ElementPointer* AllocateFaArray(std.AllocatorIt* _This, ulong _Count)
    {
        ulong _Size = default;
        std.ElementPointer* result = default;
        void* memory = default;
        // As in ScaleBy24Checked, a count beyond the bound saturates the size to ulong.MaxValue,
        // and that size then takes the dnx path.
        _Size = _Count * 24UL;
        if ((ulong)(768614336404564650UL) < _Count)
        {
            _Size = ulong.MaxValue;
        }

        // Sizes of 4096 bytes or more go to dnx. For example, 200 elements need 4800 bytes and
        // take that path, while 100 elements need 2400 bytes and use @new.
        if (_Size >= 4096UL)
        {
            memory = dnx(_Size);
        }
        else if (_Size != 0UL)
        {
            memory = @new(_Size);
        }
        else
        {
            // A count of zero gives a size of zero, so no allocation is made and null is returned.
            memory = null;
        }

        result = (std.ElementPointer*)memory;
        return result;
    }

    internal static ulong GetMaxElementCountIt(std.AllocatorIt* _Allocator)
    {
        return 768614336404564650UL;
    }

    internal static std.AllocatorIt* ReinterpretIqIt2(std.VectorHead* _Arg)
    {
        return (std.AllocatorIt*)_Arg;
    }

    internal static std.AllocatorIt* ReinterpretKpIt2(std.KpHead* _Arg)
    {
        return (std.AllocatorIt*)_Arg;
    }

    internal static std.LocaleSpHolder* InitSpFromLocale(std.LocaleSpHolder* _This, __crt_locale_pointers* _Ptr, detail.SjNode* _Dt)
    {
        ((std.LocaleSpHolder*)_This)->_Ptr = _Ptr;
        return _This;
    }

    internal static int* ForwardIntPointer(int* _Arg)
    {
        return _Arg;
    }

    internal static void ResetBmRange(std.IteratorBase* _First, std.IteratorBase* _Last)
    {
    }

    internal static void AssignBmIterator(std.IteratorBase* _It, std.ElementPointer** _UIt)
    {
        *(std.ElementPointer**)_It = (*_UIt);
    }

    internal static int* ForwardIntArgument(int* _Arg)
    {
        return _Arg;
    }

    internal static std.AllocatorIt* ForwardItArgument(std.AllocatorIt* _Arg)
    {
        return _Arg;
    }

    internal static std._Zero_then_variadic_args_t* ForwardZeroThenVariadicArgs(std._Zero_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    internal static std.IjNode* ForwardIjArgument(std.IjNode* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Multiplies by 24 with saturation, using the same bound as GetMaxElementCount.
    /// </summary>
    internal static ulong ScaleBy24Checked(ulong _Count)
    {
        ulong _Size = default;
        _Size = _Count * 24UL;
        if ((ulong)(768614336404564650UL) < _Count)
        {
            _Size = ulong.MaxValue;
        }

        return _Size;
    }

    /// <summary>
    /// Reinterprets the node as a KoNode, lets dzc act on it, and returns the original pointer.
    /// DestroyBr follows the same pattern.
    /// </summary>
    internal static std.BqNode* DestroyBq(std.BqNode* _This)
    {
        dzc((std.KoNode*)_This);
        return _This;
    }

    internal static std.ListHead* ForwardListHeadArgument(std.ListHead* _Arg)
    {
        return _Arg;
    }

    internal static std.IntComparer* ReinterpretImIo(std.ImNode* _Arg)
    {
        return (std.IntComparer*)_Arg;
    }

    /// <summary>
    /// Overwrites the element pointer stored at the start of the iterator pair with _It.
    /// </summary>
    internal static void AssignFiFromFa(std.IteratorPair* _This, std.ElementPointer* _It)
    {
        *((std.ElementPointer**)_This) = _It;
    }

    internal static std.IntComparer* ReinterpretKmIo(std.KmNode* _Arg)
    {
        return (std.IntComparer*)_Arg;
    }

    internal static std.BrNode* DestroyBr(std.BrNode* _This)
    {
        dzc((std.KoNode*)_This);
        return _This;
    }

    internal static detail.SjNode* ForwardSj(detail.SjNode* _Arg)
    {
        return _Arg;
    }
}
