/*
 * Static helpers that connect managed code to memory laid out in native form. Many members treat
 * the first 8 bytes of a struct as a pointer-sized long. Iterators compare and step that value by
 * element size: 4 bytes for uint and 24 for CNSNode. The handle wrappers store a GCHandle there,
 * so a managed array or dictionary can be reached from native memory. The Construct methods
 * allocate a fixed-size block, run a constructor in place, and free the block if construction
 * throws. ProcessHotlinkAggregator and ProcessHotlinkView apply hotlink batches to the shared
 * caches Engine.s_DictAggregator and Engine.s_DictView, call feb once when an entry is new or
 * changed, and may notify onChangeOfCnsViews.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Siemens.Pvss.Types;

internal partial class NativeHalf
{
  #region  static functions and members

  /// <summary>
  /// Passes e to __ExceptionPtrDestroy and does nothing else.
  /// </summary>
  internal static unsafe void DestroyExceptionPtr(std.exception_ptr* e)
  {
    __ExceptionPtrDestroy(e);
  }

  /// <summary>
  /// Copies _Rhs into e through __ExceptionPtrCopy and returns e, so the call can be chained the
  /// way an assignment operator result is.
  /// </summary>
  [SpecialName]
  internal static unsafe std.exception_ptr* AssignExceptionPtr(std.exception_ptr* e, std.exception_ptr* _Rhs)
  {
    __ExceptionPtrCopy(e, _Rhs);
    return (e);
  }

  /// <summary>
  /// Moves _N UTF-16 units by turning the count into a byte length for memmove. For example, _N = 5
  /// moves 10 bytes. The result of memmove is cast back to char*.
  /// </summary>
  internal static unsafe char* wmemmove(char* _S1, char* _S2, ulong _N)
  {
    return ((char*)memmove((void*)_S1, (void*)_S2, _N * 2UL));
  }

  /// <summary>
  /// Placement form: _Size is ignored and _Where is returned unchanged, so no memory is obtained
  /// here and the caller must supply storage that is already large enough.
  /// </summary>
  internal static unsafe void* @new(ulong _Size, void* _Where)
  {
    return _Where;
  }

  /// <summary>
  /// Unlike wmemmove, a zero count returns _First1 without calling memmove. Otherwise _Count
  /// two-byte units are moved, so 3 chars become 6 bytes.
  /// </summary>
  internal static unsafe char* MoveWideChars(char* _First1, char* _First2, ulong _Count)
  {
    return _Count == 0UL ? _First1 : (char*)memmove((void*)_First1, (void*)_First2, _Count * 2UL);
  }

  /// <summary>
  /// Copies one 16-bit unit through ushort pointers, so the bits are copied unchanged with no
  /// character conversion.
  /// </summary>
  internal static unsafe void AssignWideChar(char* _Left, char* _Right)
  {
    *(ushort*)_Left = *(ushort*)_Right;
  }

  /// <summary>
  /// Same zero-count short cut as MoveWideChars, but _Count is already a byte count and is not
  /// scaled.
  /// </summary>
  internal static unsafe sbyte* MoveBytes(sbyte* _First1, sbyte* _First2, ulong _Count)
  {
    return _Count == 0UL ? _First1 : (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
  }

  internal static unsafe void AssignByte(sbyte* _Left, sbyte* _Right)
  {
    *_Left = *_Right;
  }

  /// <summary>
  /// The body is empty: the argument is neither read nor written.
  /// </summary>
  internal static unsafe void ResetContainerBase(std._Container_base0* _Op)
  {
  }

  /// <summary>
  /// The body is empty: neither argument is read.
  /// </summary>
  internal static unsafe void InitIteratorBase(std._Iterator_base0* _Op, void* __formal)
  {
  }

  /// <summary>
  /// Zeroes the first 8 bytes of e and returns e. _Right is not read, so this assignment leaves the
  /// target with a cleared slot rather than a copy of the source.
  /// </summary>
  [SpecialName]
  internal static unsafe std._Container_base12* ClearContainerBase(std._Container_base12* e, std._Container_base12* _Right)
  {
    *(long*)e = 0L;
    return (e);
  }

  /// <summary>
  /// Copies the first 8 bytes of _Parent into e. With a null parent, e keeps whatever it held
  /// before.
  /// </summary>
  internal static unsafe void BindIteratorToContainer(std._Iterator_base12* e, std._Container_base12* _Parent)
  {
    // The null test is the only guard: a non-null but invalid _Parent is dereferenced.
    if (_Parent != null)
      *(long*)e = *(long*)_Parent;
  }

  /// <summary>
  /// Returns e without reading _R, so the assignment copies no data.
  /// </summary>
  [SpecialName]
  internal static unsafe std.db* AssignDb(std.db* e, std.db* _R)
  {
    return e;
  }

  /// <summary>
  /// Returns e without reading _R, so the assignment copies no data.
  /// </summary>
  [SpecialName]
  internal static unsafe std.dr* AssignDr(std.dr* e, std.dr* _R)
  {
    return e;
  }

  /// <summary>
  /// Returns _Op. _Rhs23 is not read, and no field of either factory changes.
  /// </summary>
  internal static unsafe Siemens.Gms.ScopeResolution.ScopeResolutionFactory* AssignScopeResolutionFactory(Siemens.Gms.ScopeResolution.ScopeResolutionFactory* _Op, Siemens.Gms.ScopeResolution.ScopeResolutionFactory* _Rhs23)
  {
    return _Op;
  }

  /// <summary>
  /// Returns _Op as it is. Nothing is moved out of _Rhs23.
  /// </summary>
  internal static unsafe Siemens.Gms.ScopeResolution.ScopeResolutionFactory* ForwardScopeResolutionFactory(Siemens.Gms.ScopeResolution.ScopeResolutionFactory* _Op, Siemens.Gms.ScopeResolution.ScopeResolutionFactory* _Rhs23)
  {
    return _Op;
  }

  /// <summary>
  /// Returns _Op. _Rhs24 is not read.
  /// </summary>
  internal static unsafe Siemens.Gms.FilterResolution.IDpManipNotification* AssignDpManipNotification(Siemens.Gms.FilterResolution.IDpManipNotification* _Op, Siemens.Gms.FilterResolution.IDpManipNotification* _Rhs24)
  {
    return _Op;
  }

  /// <summary>
  /// Returns _Op. _Rhs23 is not read.
  /// </summary>
  internal static unsafe Siemens.Gms.FilterResolution.FilterResolutionFactory* AssignFilterResolutionFactory(Siemens.Gms.FilterResolution.FilterResolutionFactory* _Op, Siemens.Gms.FilterResolution.FilterResolutionFactory* _Rhs23)
  {
    return _Op;
  }

  /// <summary>
  /// Returns _Op as it is. Nothing is moved out of _Rhs23.
  /// </summary>
  internal static unsafe Siemens.Gms.FilterResolution.FilterResolutionFactory* ForwardFilterResolutionFactory(Siemens.Gms.FilterResolution.FilterResolutionFactory* _Op, Siemens.Gms.FilterResolution.FilterResolutionFactory* _Rhs23)
  {
    return _Op;
  }

  /// <summary>
  /// The static akt is the only state touched. Every later reader of akt sees 0 until something
  /// writes it again.
  /// </summary>
  internal static unsafe void ResetState()
  {
    akt = 0L;
  }

  /// <summary>
  /// Completes a pending tag-write request from the reply row arr. arr[1] is read as a status
  /// integer. Any non-zero value goes to the abort path, which reads arr[4] and arr[3] as strings
  /// into a client message with code 441 and hands it to replyOnAbort. Zero traces the request
  /// context and calls replyWhenDone(true). The failure path needs at least five elements in arr,
  /// and the success path needs two, or indexing throws.
  /// </summary>
  internal static unsafe void ReplyTagWrite(Siemens.Pvss.Mgr.Intern.HlwaCovIStyleWriteTagRpl* ThisPtr, Siemens.Pvss.Mgr.Dp.InvSrvDpWriteTag invSrv, Siemens.Pvss.Types.DpVariant[] arr)
  {
    // Only zero counts as success. For example, a status of 0 replies as done, while 1 or -7
    // abort.
    if (0 != arr[1].Variant.SInt32Value)
    {
      string systemName = arr[4].Variant.StringValue;
      string systemNumber = arr[3].Variant.StringValue;

      // The message gets a null first argument and three insert values: a fixed request label,
      // then the two strings read just above, in that order.
      Siemens.Pvss.Mgr.Types.PvssMgrException exception = Siemens.Pvss.Mgr.Types.PvssMgrException.CreateWithClientMessage(null, 441, new object[] { "SingletonGmsCacheWrapper.Tag.Write.Req", systemName, systemNumber });
      // The trace uses the fixed label of the reply and invSrv.m_Context, followed by the two
      // strings in the last two placeholders.
      Siemens.Pvss.Mgr.Dp.Trc.Call(Siemens.Pvss.Mgr.Dp.Trc.eMod._PVSSMGR_CNS_INTERNAL, "Read IStyle={0}: Context={1}, Error={2}, Stack:\n{3}", new object[] { "SingletonGmsCacheWrapper.Tag.Write.Rpl", invSrv.m_Context, systemName, systemNumber });
      invSrv.replyOnAbort(exception);
    }
    else
    {
      Siemens.Pvss.Mgr.Dp.Trc.Call(Siemens.Pvss.Mgr.Dp.Trc.eMod._PVSSMGR_CNS_INTERNAL, "Read IStyle={0}: Context={1}", new object[] { "SingletonGmsCacheWrapper.Tag.Write.Rpl", invSrv.m_Context });
      // This path builds no exception object: true is passed straight to replyWhenDone.
      invSrv.replyWhenDone(true);
    }
  }


  /// <summary>
  /// Allocates a 112-byte block and constructs it in place with ConstructHlwaCovQueryViewType. If ConstructHlwaCovQueryViewType throws, the flag is
  /// still false, so the block is freed with the same size before the exception propagates. This
  /// prevents a leak on a failed construction.
  /// </summary>
  internal static unsafe void ConstructQueryView()
  {
    // The one-argument @new is the allocating overload, unlike the placement form above. The 112
    // here must stay equal to the size given to delete below, or a failed construction frees a
    // block of the wrong size.
    Siemens.Pvss.Mgr.Intern.HlwaCovQueryViewType* instance = (Siemens.Pvss.Mgr.Intern.HlwaCovQueryViewType*)@new(112UL);
    if (instance != null)
    {
      bool constructed = false;
      try
      {
        ConstructHlwaCovQueryViewType(instance);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          delete((void*)instance, 112UL);
      }
    }
  }

#pragma warning disable 162
  /// <summary>
  /// Applies one batch of hotlink rows to Engine.s_DictAggregator, keyed by each row's DpIdentifier
  /// converted with ToDpId. Each row without a client message yields a view name. A key not yet
  /// cached gets a new CacheGmsAggregator, and a cached key has its m_RefViewName replaced. If any
  /// row added a key or changed a name, feb is called once with the system number of arr[0]. A true
  /// result then triggers onChangeOfCnsViews for the own system and that system.
  /// </summary>
  internal static unsafe void ProcessHotlinkAggregator(Siemens.Pvss.Mgr.Intern.HlwaCovQueryViewType* ThisPtr, Siemens.Pvss.Types.DpVariant[] arr)
  {
    // tc is the constant true, so comparing a flag with tc is the same as testing the flag itself.
    const bool tc = true;
    string dpViewName;
    int length,
        p;
    Siemens.Pvss.Types.VisitFmt vf;
    Siemens.Pvss.Mgr.Intern.CacheGmsAggregator CacheAggrGMS = null;
    Siemens.Pvss.Mgr.TrcExt trcXt;
    // Keeps uint.MaxValue until a check is needed. It is read only after being reassigned from
    // arr[0].
    uint lastSystemNumber = uint.MaxValue;
    bool bDoCheckBiDirectionalResolvability = false;
    bool resolved;
    DpVariant ev;


    // When IsVer2 gives null, vf stays null and every trace step below is skipped, including the
    // final HardNoStack call.
    trcXt = Siemens.Pvss.Mgr.Trc_.IsVer2(Siemens.Pvss.Mgr.Trc_.eMod._PVSSMGR_RX_QUERY);
    vf = null;
    if (!object.ReferenceEquals(null, trcXt))
    {
      vf = trcXt.Vf;
      vf.Append("doHotlinkAggregator()");
      // Indent returns the formatter used for the per-row lines, so the later Newline calls write
      // through the indented one.
      vf = vf.Indent(false, 2);
    }

    p = 0;
    length = arr.Length;
    while (p < length)
    {
      ev = arr[p];
      // Rows carrying a client message are skipped entirely: they neither touch the cache nor
      // affect the flag.
      if (!ev.HasClientMessage)
      {
        DpIdentifier qdai = ev.DpIdentifier.ToDpId();
        dpViewName = ev.Variant.StringValue;

        // A non-empty name with no ':' is prefixed with NameSystemNumber and a colon, so "View1"
        // becomes "N:View1". Empty names and names that already hold a colon are kept as they are.
        if (0 < dpViewName.Length && (-1 == dpViewName.IndexOf(':')))
          dpViewName = string.Format(CultureInfo.InvariantCulture,
                                    "{0}:{1}",
                                    ev.DpIdentifier.NameSystemNumber,
                                    dpViewName);

        CacheAggrGMS = null;
        // The lookup uses the converted identifier qdai, not the raw row identifier. On a miss, a
        // new entry built from the normalized name is added under that same key.
        resolved = Siemens.Pvss.Mgr.Intern.Engine.s_DictAggregator.TryGetValue(qdai, out CacheAggrGMS);
        if (!resolved)
        {
          bDoCheckBiDirectionalResolvability = true;
          CacheAggrGMS = new Siemens.Pvss.Mgr.Intern.CacheGmsAggregator(dpViewName);
          Siemens.Pvss.Mgr.Intern.Engine.s_DictAggregator.Add(qdai, CacheAggrGMS);
        }
        else
        {
          // This flag is OR-ed for each row, so a new or changed row earlier in the batch is not
          // cleared by a later unchanged one.
          bDoCheckBiDirectionalResolvability |= (0 != string.CompareOrdinal(CacheAggrGMS.m_RefViewName, dpViewName)) ? true : false;
          // The name is stored even when it is unchanged. If one key appears twice in a batch, the
          // later row's name stays, and the flag is set when the two names differ.
          CacheAggrGMS.m_RefViewName = dpViewName;
        }

        if (!object.ReferenceEquals(null, vf))
          vf.Newline("resolved={0}, doCheckBiDirectionalResolvability={1}, key={2}, refViewName={3}",
                    new object[]
                    {
                      resolved
                      ,bDoCheckBiDirectionalResolvability
                      ,qdai
                      ,HelperFormat.StringAsIs(dpViewName)
                    }
                    );
      }
      ++p;
    }

    // The check runs once per batch, not once per row. For example, rows A (unchanged) and B (new)
    // set the flag, and feb runs a single time afterwards.
    if (tc == bDoCheckBiDirectionalResolvability)
    {
      // arr[0] is read only after some row set the flag, so an empty arr never reaches this line.
      // Its system number is used whether or not that first row itself was skipped.
      lastSystemNumber = arr[0].DpIdentifier._systemNumber;
      if (tc == feb(ThisPtr, lastSystemNumber, vf))
        Siemens.Pvss.Mgr.Facade.Singleton.onChangeOfCnsViews(Siemens.Pvss.Mgr.Intern.SystemRegistry.Singleton.m_OwnSystemNumber, lastSystemNumber);
    }

    // Hands the collected trace to HardNoStack only when tracing was started at the top of the
    // method.
    if (!object.ReferenceEquals(null, vf))
      Siemens.Pvss.Mgr.Intern.TrcStatic.HardNoStack(trcXt);
  }
#pragma warning restore 162


  /// <summary>
  /// Reads arr as consecutive pairs. The first element gives the cache key, its identifier's
  /// NameDpIdAndAbove, and a root identifier in its value. The second element gives the view type
  /// as an integer. Each usable pair updates Engine.s_DictView, creating a CacheGmsView for a new
  /// key or overwriting type and root for a cached one. As in ProcessHotlinkAggregator, feb runs at
  /// most once per batch and may lead to onChangeOfCnsViews.
  /// </summary>
  internal static unsafe void ProcessHotlinkView(Siemens.Pvss.Mgr.Intern.HlwaCovQueryViewType* ThisPtr, Siemens.Pvss.Types.DpVariant[] arr)
  {
    const bool tc = true;
    string dpViewName;
    int length,
        count;
    Siemens.Pvss.Types.VisitFmt vf;
    Siemens.Pvss.Mgr.Intern.CacheGmsView CacheViewGms = null;
    Siemens.Pvss.Mgr.TrcExt trcXt;
    uint lastSystemNumber = uint.MaxValue;
    bool bDoCheckBiDirectionalResolvability = false;
    bool resolved;
    DpVariant ev,
              ev2;


    trcXt = Siemens.Pvss.Mgr.Trc_.IsVer2(Siemens.Pvss.Mgr.Trc_.eMod._PVSSMGR_RX_QUERY);
    vf = null;
    if (!object.ReferenceEquals(null, trcXt))
    {
      vf = trcXt.Vf;
      vf.Append("doHotlinkView()");
      vf = vf.Indent(false, 2);
    }


    // Pairs need two elements. With arr.Length 0 or 1, both the loop and the change check are
    // skipped, but the trace is still finished below.
    if (1 < arr.Length)
    {
      // count indexes the second element of the current pair, so the pairs are (0,1), (2,3), and
      // so on. With length 5, count takes 1 and 3, and at 5 the loop stops, so arr[4] is ignored.
      count = 1;
      length = arr.Length;
      do
      {
        ev = arr[count - 1];
        ev2 = arr[count];
        // A pair is used only when neither half has a client message. One bad half discards the
        // whole pair.
        if (!ev.HasClientMessage &&
            !ev2.HasClientMessage)
        {

          dpViewName = ev.DpIdentifier.NameDpIdAndAbove;

          // Any integer converts to eCnsViewType here, including values with no named member, and
          // is stored as it is.
          Siemens.Pvss.Types.eCnsViewType vt = (eCnsViewType)ev2.Variant.SInt32Value;
          DpIdentifier
            root = ev.Variant.DpIdentifierValue;

          CacheViewGms = null;
          resolved = Siemens.Pvss.Mgr.Intern.Engine.s_DictView.TryGetValue(dpViewName, out CacheViewGms);
          if (!resolved)
          {
            // A key not seen before always requests the check, whatever its type.
            bDoCheckBiDirectionalResolvability = true;
            CacheViewGms = new Siemens.Pvss.Mgr.Intern.CacheGmsView(root, vt);
            Siemens.Pvss.Mgr.Intern.Engine.s_DictView.Add(dpViewName, CacheViewGms);
          }
          else
          {
            var lastViewtype = CacheViewGms.m_ViewType;
            // A type change forces the check only when the old type was not the default value.
            // Moving from the default type to a real type, or an unchanged type, updates the cache
            // silently, and the flag carries over from earlier pairs.
            if (lastViewtype != vt)
              bDoCheckBiDirectionalResolvability |= default(eCnsViewType) != lastViewtype;
            // m_Root is replaced even when the type is unchanged, and a change of root alone never
            // sets the flag.
            CacheViewGms.m_ViewType = vt;
            CacheViewGms.m_Root = root;
          }

          if (!object.ReferenceEquals(null, vf))
            vf.Newline("resolved={0}, doCheckBiDirectionalResolvability={1}, key={2}, root={3}, viewType={4}"
                      ,new object[]
                       {
                       resolved
                       ,bDoCheckBiDirectionalResolvability
                       ,dpViewName
                       ,root
                       ,vt
                       }
                      );
        }
        // Steps by two so the next pass reads the following pair. The do-while is safe here
        // because the length was checked above.
        count += 2;
      } while (count < length);

      if (tc == bDoCheckBiDirectionalResolvability)
      {
        // Uses the system number of arr[0], which exists because the length was checked above.
        lastSystemNumber = arr[0].DpIdentifier._systemNumber;
        if (tc == feb(ThisPtr, lastSystemNumber, vf))
          Siemens.Pvss.Mgr.Facade.Singleton.onChangeOfCnsViews(Siemens.Pvss.Mgr.Intern.SystemRegistry.Singleton.m_OwnSystemNumber, lastSystemNumber);
      }
    }

    if (!object.ReferenceEquals(null, vf))
      Siemens.Pvss.Mgr.Intern.TrcStatic.HardNoStack(trcXt);
  }


  /// <summary>
  /// Follows the same allocate, construct and free-on-throw pattern as ConstructQueryView, with 128
  /// bytes and ConstructHlwaCovIStyleAlias.
  /// </summary>
  internal static unsafe void ConstructIStyleAlias()
  {
    Siemens.Pvss.Mgr.Intern.HlwaCovIStyleAlias* instance = (Siemens.Pvss.Mgr.Intern.HlwaCovIStyleAlias*)@new(128UL);
    if (instance != null)
    {
      bool constructed = false;
      try
      {
        ConstructHlwaCovIStyleAlias(instance);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          delete((void*)instance, 128UL);
      }
    }
  }

  /// <summary>
  /// Same pattern with 128 bytes, constructed by ConstructHlwaCovIStyleReporting.
  /// </summary>
  internal static unsafe void ConstructIStyleReporting()
  {
    Siemens.Pvss.Mgr.Intern.HlwaCovIStyleReporting* instance = (Siemens.Pvss.Mgr.Intern.HlwaCovIStyleReporting*)@new(128UL);
    if (instance != null)
    {
      bool constructed = false;
      try
      {
        ConstructHlwaCovIStyleReporting(instance);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          delete((void*)instance, 128UL);
      }
    }
  }

  /// <summary>
  /// Same pattern with 216 bytes. The dictionary is passed into the constructor, ConstructHlwaCovIStyleFixAtRuntime.
  /// </summary>
  internal static unsafe void ConstructFixDpAtRuntime(global::System.Collections.Generic.Dictionary<string, Siemens.Pvss.Mgr.Intern.CacheFixDpAtRuntime> dictFixDpAtRuntime)
  {
    Siemens.Pvss.Mgr.Intern.HlwaCovIStyleFixAtRuntime* instance = (Siemens.Pvss.Mgr.Intern.HlwaCovIStyleFixAtRuntime*)@new(216UL);
    if (instance != null)
    {
      bool constructed = false;
      try
      {
        ConstructHlwaCovIStyleFixAtRuntime(instance, dictFixDpAtRuntime);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          delete((void*)instance, 216UL);
      }
    }
  }

  /// <summary>
  /// Same pattern with 144 bytes. cacheRequired is marshalled as a one-byte value and passed on
  /// unchanged to ConstructHlwaCovDistManagerSystemNums.
  /// </summary>
  internal static unsafe void ConstructDistManagerSystemNums([MarshalAs(UnmanagedType.U1)] bool cacheRequired)
  {
    Siemens.Pvss.Mgr.Intern.HlwaCovDistManagerSystemNums* instance = (Siemens.Pvss.Mgr.Intern.HlwaCovDistManagerSystemNums*)@new(144UL);
    if (instance != null)
    {
      bool constructed = false;
      try
      {
        ConstructHlwaCovDistManagerSystemNums(instance, cacheRequired);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          delete((void*)instance, 144UL);
      }
    }
  }

  /// <summary>
  /// Same pattern with 96 bytes, constructed by ConstructHlwaCovCreateView.
  /// </summary>
  internal static unsafe void ConstructCreateView()
  {
    Siemens.Pvss.Mgr.Intern.HlwaCovCreateView* instance = (Siemens.Pvss.Mgr.Intern.HlwaCovCreateView*)@new(96UL);
    if (instance != null)
    {
      bool constructed = false;
      try
      {
        ConstructHlwaCovCreateView(instance);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          delete((void*)instance, 96UL);
      }
    }
  }

  /// <summary>
  /// Iterators compare by the 8-byte address they hold, so two iterators are unequal exactly when
  /// they point at different element addresses.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsIteratorNotEqual(std.UintIterator* _Left, std.UintIterator* _Right)
  {
    return *(long*)_Left != *(long*)_Right;
  }

  /// <summary>
  /// Steps the stored address by 4 bytes, one uint. For example, a stored 1000 becomes 1004.
  /// </summary>
  internal static unsafe std.UintPointerHolder* AdvanceUintPointer(std.UintPointerHolder* _Left)
  {
    *(long*)_Left += 4L;
    return _Left;
  }

  /// <summary>
  /// Reads the stored 8-byte value back as a uint pointer without dereferencing it.
  /// </summary>
  internal static unsafe uint* GetUintPointer(std.UintPointerHolder* _Left)
  {
    return (uint*)*(long*)_Left;
  }

  /// <summary>
  /// Compares the stored addresses, as IsIteratorNotEqual does for uint iterators.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsCnsIteratorNotEqual(std.CnsNodeIterator* _Left, std.CnsNodeIterator* _Right)
  {
    return *(long*)_Left != *(long*)_Right;
  }

  /// <summary>
  /// Steps 24 bytes, the element size used for CNSNode buffers here, which matches the 24 given to
  /// Deallocate.
  /// </summary>
  internal static unsafe std.CnsNodePointerHolder* AdvanceCnsPointer(std.CnsNodePointerHolder* _Left)
  {
    *(long*)_Left += 24L;
    return _Left;
  }

  /// <summary>
  /// Reads the stored 8-byte value back as a CNSNode pointer without dereferencing it.
  /// </summary>
  internal static unsafe CNSNode* GetCnsNodePointer(std.CnsNodePointerHolder* _Left)
  {
    return (CNSNode*)*(long*)_Left;
  }

  /// <summary>
  /// The first 8 bytes of ThisPtr hold a GCHandle saved as a number by AllocUintArrayHandle. This
  /// turns the number back into a handle and casts its target. After FreeUintArrayHandle has zeroed
  /// the slot, FromIntPtr cannot rebuild a handle, so the slot must be refilled first.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe uint[] GetUintArray(UintArrayHandle* ThisPtr)
  {
    global::System.IntPtr handlePtr = new global::System.IntPtr(*(long*)ThisPtr);

    global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePtr);
    return (uint[])handle.Target;
  }


  /// <summary>
  /// Follows the same steps and gives the same result as GetUintArray.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe uint[] ReadUintArray(UintArrayHandle* ThisPtr)
  {
    global::System.IntPtr handlePtr = new global::System.IntPtr(*(long*)ThisPtr);

    global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePtr);
    return (uint[])handle.Target;
  }

  /// <summary>
  /// Keeps the existing handle and changes only what it refers to, so the number stored in ThisPtr
  /// stays the same. The previous array is no longer kept alive by this handle.
  /// </summary>
  [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThroughAttribute]
  internal static unsafe UintArrayHandle* SetUintArrayTarget(UintArrayHandle* ThisPtr, uint[] _Right)
  {
    global::System.IntPtr handlePtr = new global::System.IntPtr(*(long*)ThisPtr);

    global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePtr);
    handle.Target = _Right;
    return ThisPtr;
  }

  /// <summary>
  /// Frees the handle and then zeroes the slot. The slot must not be read or freed again until
  /// AllocUintArrayHandle fills it anew.
  /// </summary>
  [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThroughAttribute]
  internal static unsafe void FreeUintArrayHandle(UintArrayHandle* ThisPtr)
  {
    global::System.IntPtr handlePtr = new global::System.IntPtr(*(long*)ThisPtr);

    global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePtr);
    handle.Free();
    *(long*)ThisPtr = 0L;
  }

  /// <summary>
  /// GCHandle.Alloc without a type gives a normal handle: it keeps _Right alive but does not pin
  /// it. The slot is overwritten, so a handle already stored there has to be released first with
  /// FreeUintArrayHandle.
  /// </summary>
  internal static unsafe UintArrayHandle* AllocUintArrayHandle(UintArrayHandle* ThisPtr, uint[] _Right)
  {
    global::System.IntPtr handlePtr = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(_Right));
    *(long*)ThisPtr = handlePtr.ToInt64();
    return ThisPtr;
  }

  /// <summary>
  /// Uses the same handle scheme as the uint[] wrappers, for the dictionary of CacheFixDpAtRuntime
  /// entries.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe global::System.Collections.Generic.Dictionary<string, Siemens.Pvss.Mgr.Intern.CacheFixDpAtRuntime> GetFixDpDictionary(FixDpDictionaryHandle* ThisPtr)
  {
    global::System.IntPtr handlePtr = new global::System.IntPtr(*(long*)ThisPtr);

    global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePtr);
    return (global::System.Collections.Generic.Dictionary<string, Siemens.Pvss.Mgr.Intern.CacheFixDpAtRuntime>)handle.Target;
  }

  /// <summary>
  /// Follows the same steps and gives the same result as GetFixDpDictionary.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe global::System.Collections.Generic.Dictionary<string, Siemens.Pvss.Mgr.Intern.CacheFixDpAtRuntime> ReadFixDpDictionary(FixDpDictionaryHandle* ThisPtr)
  {
    global::System.IntPtr handlePtr = new global::System.IntPtr(*(long*)ThisPtr);

    global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePtr);
    return (global::System.Collections.Generic.Dictionary<string, Siemens.Pvss.Mgr.Intern.CacheFixDpAtRuntime>)handle.Target;
  }

  /// <summary>
  /// Retargets the existing handle. The stored number in ThisPtr does not change.
  /// </summary>
  [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThroughAttribute]
  internal static unsafe FixDpDictionaryHandle* SetFixDpDictionary(
      FixDpDictionaryHandle* ThisPtr,
      global::System.Collections.Generic.Dictionary<string, Siemens.Pvss.Mgr.Intern.CacheFixDpAtRuntime> _Right)
  {
    global::System.IntPtr handlePtr = new global::System.IntPtr(*(long*)ThisPtr);

    global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePtr);
    handle.Target = _Right;
    return ThisPtr;
  }

  /// <summary>
  /// Frees the handle and zeroes the slot. A second free or read needs a fresh
  /// AllocFixDpDictionaryHandle first.
  /// </summary>
  [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThroughAttribute]
  internal static unsafe void FreeFixDpDictionaryHandle(FixDpDictionaryHandle* ThisPtr)
  {
    global::System.IntPtr handlePtr = new global::System.IntPtr(*(long*)ThisPtr);

    global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePtr);
    handle.Free();
    *(long*)ThisPtr = 0L;
  }

  /// <summary>
  /// Overwrites the slot with a new normal handle. A handle already stored there must be freed
  /// first to be released.
  /// </summary>
  internal static unsafe FixDpDictionaryHandle* AllocFixDpDictionaryHandle(
      FixDpDictionaryHandle* ThisPtr,
      global::System.Collections.Generic.Dictionary<string, Siemens.Pvss.Mgr.Intern.CacheFixDpAtRuntime> _Right)
  {
    global::System.IntPtr handlePtr = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(_Right));
    *(long*)ThisPtr = handlePtr.ToInt64();
    return ThisPtr;
  }

  /// <summary>
  /// Uses the same handle scheme for the dictionary that maps identifiers to queues of DpVariant
  /// arrays.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe global::System.Collections.Generic.Dictionary<global::Siemens.Pvss.Types.DpIdentifier, global::System.Collections.Generic.Queue<global::Siemens.Pvss.Types.DpVariant[]>> GetDpQueueDictionary(DpQueueDictionaryHandle* ThisPtr)
  {
    global::System.IntPtr handlePtr = new global::System.IntPtr(*(long*)ThisPtr);

    global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePtr);
    return (global::System.Collections.Generic.Dictionary<global::Siemens.Pvss.Types.DpIdentifier, global::System.Collections.Generic.Queue<global::Siemens.Pvss.Types.DpVariant[]>>)handle.Target;
  }

  /// <summary>
  /// Follows the same steps and gives the same result as GetDpQueueDictionary.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe global::System.Collections.Generic.Dictionary<global::Siemens.Pvss.Types.DpIdentifier, global::System.Collections.Generic.Queue<global::Siemens.Pvss.Types.DpVariant[]>> ReadDpQueueDictionary(DpQueueDictionaryHandle* ThisPtr)
  {
    global::System.IntPtr handlePtr = new global::System.IntPtr(*(long*)ThisPtr);

    global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePtr);
    return (global::System.Collections.Generic.Dictionary<global::Siemens.Pvss.Types.DpIdentifier, global::System.Collections.Generic.Queue<global::Siemens.Pvss.Types.DpVariant[]>>)handle.Target;
  }

  /// <summary>
  /// Retargets the existing handle without changing the number stored in ThisPtr.
  /// </summary>
  [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThroughAttribute]
  internal static unsafe DpQueueDictionaryHandle* SetDpQueueDictionary(
      DpQueueDictionaryHandle* ThisPtr,
      global::System.Collections.Generic.Dictionary<global::Siemens.Pvss.Types.DpIdentifier, global::System.Collections.Generic.Queue<global::Siemens.Pvss.Types.DpVariant[]>> _Right)
  {
    global::System.IntPtr handlePtr = new global::System.IntPtr(*(long*)ThisPtr);

    global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePtr);
    handle.Target = _Right;
    return ThisPtr;
  }

  /// <summary>
  /// Frees the handle and zeroes the slot, with the same rule as the other Free wrappers.
  /// </summary>
  [System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThroughAttribute]
  internal static unsafe void FreeDpQueueDictionaryHandle(DpQueueDictionaryHandle* ThisPtr)
  {
    global::System.IntPtr handlePtr = new global::System.IntPtr(*(long*)ThisPtr);

    global::System.Runtime.InteropServices.GCHandle handle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePtr);
    handle.Free();
    *(long*)ThisPtr = 0L;
  }

  /// <summary>
  /// Overwrites the slot with a new normal handle. A handle already stored there must be freed
  /// first to be released.
  /// </summary>
  internal static unsafe DpQueueDictionaryHandle* AllocDpQueueDictionaryHandle(
      DpQueueDictionaryHandle* ThisPtr,
      global::System.Collections.Generic.Dictionary<global::Siemens.Pvss.Types.DpIdentifier, global::System.Collections.Generic.Queue<global::Siemens.Pvss.Types.DpVariant[]>> _Right)
  {
    global::System.IntPtr handlePtr = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(_Right));
    *(long*)ThisPtr = handlePtr.ToInt64();
    return ThisPtr;
  }

  /// <summary>
  /// Copies the first pointer-sized field of ThisPtr into oRet and returns oRet. The source is not
  /// changed.
  /// </summary>
  internal static unsafe std.UintPointerHolder* ReadEdIntoDx(std.ed* ThisPtr, std.UintPointerHolder* oRet)
  {
    *(sbyte**)oRet = *(sbyte**)ThisPtr;
    return oRet;
  }

  /// <summary>
  /// Forwards to fho and does nothing else.
  /// </summary>
  internal static unsafe void DestroyEd(std.ed* ThisPtr)
  {
    fho(ThisPtr);
  }

  /// <summary>
  /// Copies the first pointer-sized field of the vector into oRet and returns oRet.
  /// </summary>
  internal static unsafe std.CnsNodePointerHolder* ReadBiIntoBj(std.CnsNodeVector* ThisPtr, std.CnsNodePointerHolder* oRet)
  {
    *(sbyte**)oRet = *(sbyte**)ThisPtr;
    return oRet;
  }

  /// <summary>
  /// Forwards to DestroyCnsNodeVector and does nothing else.
  /// </summary>
  internal static unsafe void DestroyBi(std.CnsNodeVector* ThisPtr)
  {
    DestroyCnsNodeVector(ThisPtr);
  }

  /// <summary>
  /// This Release member and the five after it have empty bodies: their arguments are neither read
  /// nor written.
  /// </summary>
  internal static unsafe void ReleaseGt(std.gt* ThisPtr)
  {
  }

  internal static unsafe void ReleaseGu(std.gu* ThisPtr)
  {
  }

  internal static unsafe void ReleaseGx(std.gx* ThisPtr)
  {
  }

  internal static unsafe void ReleaseGy(std.gy* ThisPtr)
  {
  }

  internal static unsafe void ReleaseHb(std.hb* ThisPtr)
  {
  }

  internal static unsafe void ReleaseHc(std.hc* ThisPtr)
  {
  }

  /// <summary>
  /// Gives the opposite answer to IsIteratorNotEqual for the same stored addresses.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsUintIteratorEqual(std.UintIterator* _Left, std.UintIterator* _Right)
  {
    return *(long*)_Left == *(long*)_Right;
  }

  /// <summary>
  /// Applies the same 4-byte step as AdvanceUintPointer to the iterator type.
  /// </summary>
  internal static unsafe std.UintIterator* AdvanceUintIterator(std.UintIterator* _Left)
  {
    *(long*)_Left += 4L;
    return _Left;
  }

  /// <summary>
  /// Reads the stored address as a uint pointer and does not dereference it.
  /// </summary>
  internal static unsafe uint* GetUintIteratorPointer(std.UintIterator* _Left)
  {
    return (uint*)*(long*)_Left;
  }

  /// <summary>
  /// Stores _Parg as the address. _Pvector is not read, so no link to a container is recorded.
  /// </summary>
  internal static unsafe std.UintPointerHolder* InitDxFromPointer(std.UintPointerHolder* ThisPtr, uint* _Parg, std._Container_base0* _Pvector)
  {
    *(long*)ThisPtr = (long)_Parg;
    return ThisPtr;
  }

  /// <summary>
  /// Returns the struct's own address typed as uint**, so its first field is used as the pointer
  /// slot.
  /// </summary>
  internal static unsafe uint** GetHdPointerSlot(std.hd* ThisPtr)
  {
    return (uint**)ThisPtr;
  }

  /// <summary>
  /// Reinterprets the address only. No data is read or changed.
  /// </summary>
  internal static unsafe std.he* CastHdToHe(std.hd* ThisPtr)
  {
    return (std.he*)ThisPtr;
  }

  /// <summary>
  /// Gives the opposite answer to IsCnsIteratorNotEqual for the same stored addresses.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsCnsPointerEqual(std.CnsNodeIterator* _Left, std.CnsNodeIterator* _Right)
  {
    return *(long*)_Left == *(long*)_Right;
  }

  /// <summary>
  /// Steps by 24 bytes, one CNSNode. For example, a stored 480 becomes 504.
  /// </summary>
  internal static unsafe std.CnsNodeIterator* AdvanceCnsIterator(std.CnsNodeIterator* _Left)
  {
    *(long*)_Left += 24L;
    return _Left;
  }

  internal static unsafe CNSNode* GetCnsIteratorNode(std.CnsNodeIterator* _Left)
  {
    return (CNSNode*)*(long*)_Left;
  }

  /// <summary>
  /// Stores _Parg as the address. _Pvector is not read.
  /// </summary>
  internal static unsafe std.CnsNodePointerHolder* InitBjFromNode(std.CnsNodePointerHolder* ThisPtr, CNSNode* _Parg, std._Container_base0* _Pvector)
  {
    *(long*)ThisPtr = (long)_Parg;
    return ThisPtr;
  }

  /// <summary>
  /// Returns the struct's own address typed as CNSNode**, so its first field is used as the slot.
  /// </summary>
  internal static unsafe CNSNode** GetHfNodeSlot(std.hf* ThisPtr)
  {
    return (CNSNode**)ThisPtr;
  }

  /// <summary>
  /// Gives the same result as GetHfNodeSlot.
  /// </summary>
  internal static unsafe CNSNode** GetHfNodeSlotAlt(std.hf* ThisPtr)
  {
    return (CNSNode**)ThisPtr;
  }

  internal static unsafe std.hg* CastHfToHg(std.hf* ThisPtr)
  {
    return (std.hg*)ThisPtr;
  }

  internal static unsafe void ReleaseHbBxty(std.hb._Bxty* __formal)
  {
  }

  internal static unsafe void ReleaseHcBxty(std.hc._Bxty* __formal)
  {
  }

  /// <summary>
  /// Returns _Right, not ThisPtr, and writes nothing to either.
  /// </summary>
  internal static unsafe std.hm* SelectHmAssign(std.hm* ThisPtr, std.hm* _Right, std._Nil oRet)
  {
    return _Right;
  }

  internal static unsafe std.hm* CastGuToHm(std.gu* ThisPtr)
  {
    return (std.hm*)ThisPtr;
  }

  internal static unsafe std.hm* CastGuToHmAlt(std.gu* ThisPtr)
  {
    return (std.hm*)ThisPtr;
  }

  internal static unsafe std.he* CastHpToHe(std.hp* ThisPtr)
  {
    return (std.he*)ThisPtr;
  }

  internal static unsafe void ReleaseDw(std.UintIterator* __formal1, std.UintIterator* __formal2)
  {
  }

  /// <summary>
  /// Stores _Parg as the address. _Pvector is not read.
  /// </summary>
  internal static unsafe std.UintIterator* InitDwFromPointer(std.UintIterator* ThisPtr, uint* _Parg, std._Container_base0* _Pvector)
  {
    *(long*)ThisPtr = (long)_Parg;
    return ThisPtr;
  }

  /// <summary>
  /// Passes the element count with a 4-byte element size to Deallocate, the same size the uint
  /// iterators step by.
  /// </summary>
  internal static unsafe void DeallocateUintBuffer(std.hq* ThisPtr, uint* _Ptr, ulong _Count)
  {
    Deallocate(_Ptr, _Count, 4UL);
  }

  internal static unsafe std.hq* CastHdToHq(std.hd* ThisPtr)
  {
    return (std.hq*)ThisPtr;
  }

  internal static unsafe void ReleaseHd(std.hd* __formal)
  {
  }

  internal static unsafe std.hg* CastHsToHg(std.hs* ThisPtr)
  {
    return (std.hg*)ThisPtr;
  }

  internal static unsafe void ReleaseDy(std.CnsNodeIterator* __formal1, std.CnsNodeIterator* __formal2)
  {
  }

  /// <summary>
  /// Stores _Parg as the address. _Pvector is not read.
  /// </summary>
  internal static unsafe std.CnsNodeIterator* InitDyFromNode(std.CnsNodeIterator* ThisPtr, CNSNode* _Parg, std._Container_base0* _Pvector)
  {
    *(long*)ThisPtr = (long)_Parg;
    return ThisPtr;
  }

  /// <summary>
  /// Uses a 24-byte element size, the same step as the CNSNode iterators.
  /// </summary>
  internal static unsafe void DeallocateCnsBuffer(std.ht* ThisPtr, CNSNode* _Ptr, ulong _Count)
  {
    Deallocate(_Ptr, _Count, 24UL);
  }

  internal static unsafe std.hg* CastHfToHgAlt(std.hf* ThisPtr)
  {
    return (std.hg*)ThisPtr;
  }

  internal static unsafe std.ht* CastHfToHt(std.hf* ThisPtr)
  {
    return (std.ht*)ThisPtr;
  }

  internal static unsafe void ReleaseHf(std.hf* __formal)
  {
  }

  internal static unsafe void ReleaseEdRange(std.ed* ThisPtr, uint* _First, uint* _Last)
  {
  }

  /// <summary>
  /// Uses a 2-byte element size, one UTF-16 unit per element.
  /// </summary>
  internal static unsafe void DeallocateWideBuffer(std.ie* ThisPtr, char* _Ptr, ulong _Count)
  {
    Deallocate(_Ptr, _Count, 2UL);
  }

  /// <summary>
  /// Returns _Right, not ThisPtr, and writes nothing to either.
  /// </summary>
  internal static unsafe std.ie* SelectIeAssign(std.ie* ThisPtr, std.ie* _Right, std._Nil oRet)
  {
    return _Right;
  }

  internal static unsafe std.hb._Bxty* CastGtToHbBxty(std.gt* ThisPtr)
  {
    return (std.hb._Bxty*)ThisPtr;
  }

  internal static unsafe std.hb* CastGtToHb(std.gt* ThisPtr)
  {
    return (std.hb*)ThisPtr;
  }

  internal static unsafe std.hb* CastGtToHbAlt(std.gt* ThisPtr)
  {
    return (std.hb*)ThisPtr;
  }

  internal static unsafe std.ie* CastGtToIe(std.gt* ThisPtr)
  {
    return (std.ie*)ThisPtr;
  }

  internal static unsafe std.ie* CastGtToIeAlt(std.gt* ThisPtr)
  {
    return (std.ie*)ThisPtr;
  }

  internal static unsafe std.hm* CastGyToHm(std.gy* ThisPtr)
  {
    return (std.hm*)ThisPtr;
  }

  internal static unsafe std.hm* CastGyToHmAlt(std.gy* ThisPtr)
  {
    return (std.hm*)ThisPtr;
  }

  /// <summary>
  /// Returns ThisPtr. _Al is not read.
  /// </summary>
  internal static unsafe std.ii* ReturnIiSelf(std.ii* ThisPtr, std.ii* _Al)
  {
    return ThisPtr;
  }

  internal static unsafe void DeallocateByteBuffer(std.hm* ThisPtr, sbyte* _Ptr, ulong _Count)
  {
    Deallocate(_Ptr, _Count, 1UL);
  }

  internal static unsafe std.hc._Bxty* CastGuToHcBxty(std.gu* ThisPtr)
  {
    return (std.hc._Bxty*)ThisPtr;
  }

  internal static unsafe std.hc* CastGuToHc(std.gu* ThisPtr)
  {
    return (std.hc*)ThisPtr;
  }

  internal static unsafe std.hc* CastGuToHcAlt(std.gu* ThisPtr)
  {
    return (std.hc*)ThisPtr;
  }

  internal static unsafe std.hq* CastHpToHq(std.hp* ThisPtr)
  {
    return (std.hq*)ThisPtr;
  }

  internal static unsafe std.ht* CastHsToHt(std.hs* ThisPtr)
  {
    return (std.ht*)ThisPtr;
  }

  internal static unsafe std.hg* CastHsToHgAlt(std.hs* ThisPtr)
  {
    return (std.hg*)ThisPtr;
  }

  internal static unsafe void DeallocateUintBufferIp(std.ip* ThisPtr, uint* _Ptr, ulong _Count)
  {
    Deallocate(_Ptr, _Count, 4UL);
  }

  internal static unsafe void DeallocateCnsBufferIq(std.iq* ThisPtr, CNSNode* _Ptr, ulong _Count)
  {
    Deallocate(_Ptr, _Count, 24UL);
  }

  internal static unsafe std.hb* CastGxToHb(std.gx* ThisPtr)
  {
    return (std.hb*)ThisPtr;
  }

  internal static unsafe std.hb* CastGxToHbAlt(std.gx* ThisPtr)
  {
    return (std.hb*)ThisPtr;
  }

  internal static unsafe std.ie* CastGxToIe(std.gx* ThisPtr)
  {
    return (std.ie*)ThisPtr;
  }

  internal static unsafe std.ie* CastGxToIeAlt(std.gx* ThisPtr)
  {
    return (std.ie*)ThisPtr;
  }

  internal static unsafe std.ij* ReturnIjSelf(std.ij* ThisPtr, std.ij* _Al)
  {
    return ThisPtr;
  }

  internal static unsafe std.hc* CastGyToHc(std.gy* ThisPtr)
  {
    return (std.hc*)ThisPtr;
  }

  internal static unsafe std.hc* CastGyToHcAlt(std.gy* ThisPtr)
  {
    return (std.hc*)ThisPtr;
  }

  /// <summary>
  /// The cast happens before the subtraction, so the result is 9223372036854775806 as an unsigned
  /// value.
  /// </summary>
  internal static unsafe ulong MaxSizeFf(std.ff* ThisPtr)
  {
    return unchecked((ulong)long.MaxValue - 1);
  }

  /// <summary>
  /// Converting -2 to unsigned gives 18446744073709551614.
  /// </summary>
  internal static unsafe ulong MaxSizeDc(std.dc* ThisPtr)
  {
    return unchecked((ulong)(-2L));
  }

  internal static unsafe void DeallocateWideBufferIj(std.ij* ThisPtr, char* _Ptr, ulong _Count)
  {
    Deallocate(_Ptr, _Count, 2UL);
  }

  [SpecialName]
  internal static unsafe std.ij* AssignIj(std.ij* ThisPtr, std.ij* _Al)
  {
    return ThisPtr;
  }

  internal static unsafe void DeallocateByteBufferIi(std.ii* ThisPtr, sbyte* _Ptr, ulong _Count)
  {
    Deallocate(_Ptr, _Count, 1UL);
  }

  [SpecialName]
  internal static unsafe std.ii* AssignIi(std.ii* ThisPtr, std.ii* _Al)
  {
    return ThisPtr;
  }

  /// <summary>
  /// Returns 9223372036854775807, the largest signed 64-bit value, as unsigned.
  /// </summary>
  internal static unsafe ulong MaxSizeIe(std.ie* ThisPtr, std._Nil __formal)
  {
    return unchecked((ulong)long.MaxValue);
  }

  /// <summary>
  /// Asks Allocate for _Count elements of 2 bytes each. The third argument is true on every
  /// Allocate call in this class.
  /// </summary>
  internal static unsafe char* AllocateWideBuffer(std.ie* ThisPtr, ulong _Count)
  {
    return (char*)Allocate(_Count, 2UL, true);
  }

  internal static unsafe ulong MaxSizeHm(std.hm* ThisPtr, std._Nil __formal)
  {
    // Converting -1 to unsigned gives 18446744073709551615, the largest ulong.
    return unchecked((ulong)(-1L));
  }

  internal static unsafe sbyte* AllocateByteBuffer(std.hm* ThisPtr, ulong _Count)
  {
    // Asks Allocate for _Count one-byte elements.
    return (sbyte*)Allocate(_Count, 1UL, true);
  }

  internal static unsafe ulong MaxSizeIj(std.ij* _Al)
  {
    // Returns the same value as MaxSizeIe.
    return unchecked((ulong)long.MaxValue);
  }

  internal static unsafe ulong MaxSizeIi(std.ii* _Al)
  {
    // Returns the same value as MaxSizeHm.
    return unchecked((ulong)(-1L));
  }

  internal static unsafe char* AllocateWideBufferIj(std.ij* ThisPtr, ulong _Count)
  {
    // Asks Allocate for _Count elements of 2 bytes each, as AllocateWideBuffer does.
    return (char*)Allocate(_Count, 2UL, true);
  }

  internal static unsafe sbyte* AllocateByteBufferIi(std.ii* ThisPtr, ulong _Count)
  {
    // Asks Allocate for _Count one-byte elements, as AllocateByteBuffer does.
    return (sbyte*)Allocate(_Count, 1UL, true);
  }

  internal static unsafe ulong MaxSizeIjAlt(std.ij* ThisPtr)
  {
    // Returns the same value as MaxSizeIj.
    return unchecked((ulong)long.MaxValue);

  }

  internal static unsafe ulong MaxSizeIiAlt(std.ii* ThisPtr)
  {
    // Returns the same value as MaxSizeIi.
    return unchecked((ulong)(-1L));
  }

  internal static unsafe std.hm* ReturnHmSelf(std.hm* _Arg)
  {
    // Returns the argument unchanged.
    return _Arg;
  }
  #endregion
}
