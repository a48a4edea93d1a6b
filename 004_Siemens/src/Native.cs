using System;
using System.Runtime.InteropServices;
using Siemens.Pvss.Mgr;
using Siemens.Pvss.Mgr.Intern;
using Siemens.Pvss.Types;

/// <summary>
/// The native half's entry points that the managed engine calls (manager, authorization, project
/// info, subscriptions, report and check work areas), joined to the runtime's in-memory store.
/// </summary>
internal partial class NativeHalf
{
  /// <summary>Allocating form of new: fresh zeroed native storage of _Size bytes.</summary>
  internal static unsafe void* @new(ulong _Size)
  {
    IntPtr p = Marshal.AllocHGlobal((IntPtr)(long)_Size);
    byte* b = (byte*)p;
    for (ulong i = 0; i < _Size; i++) b[i] = 0;
    return (void*)p;
  }

  internal static unsafe void delete(void* block, ulong size)
  {
    if (null != block) Marshal.FreeHGlobal((IntPtr)block);
  }

  /// <summary>Writes the values to the runtime; internal writes do not raise change notifications.</summary>
  internal static void DpSet(IInvCascadeServer invSrv, DpVariant[] values, bool internalWrite)
  {
    foreach (DpVariant dv in values)
    {
      DpStore.Set(dv.DpIdentifier.Name, dv.Variant.Value, !internalWrite);
    }
  }

  /// <summary>Connects the manager to the runtime, which tells the engine of each datapoint created or deleted.</summary>
  internal static unsafe void ConnectManager(PvssManager* pManager)
  {
    DpStore.Connect(dp => Engine.Singleton.onCreate(Engine.resolveName(dp)), dp => Engine.Singleton.onDelete(Engine.resolveName(dp)));
  }
  internal static void SetEtmTraceLevel(object level) { DpStore.s_TraceLevel = Convert.ToInt32(level); }
  internal static ushort UserIdCurrent() { return Engine.userIdCurrent(); }
  internal static int IsUserEnabled(object userId) { return DpStore.IsUserEnabled(Convert.ToUInt16(userId)) ? 1 : 0; }
  internal static void DisconnectDp2Cov(ulong subscription) { DpStore.Unsubscribe(subscription); }
  internal static void DisconnectDpCov(ulong subscription) { DpStore.Unsubscribe(subscription); }
  /// <summary>
  /// Period read: answers each requested element (m_DpIdsForIowa, placed by m_IndxInReply) with the
  /// values the runtime archived in the request's period; an element the runtime does not hold is invalid.
  /// </summary>
  internal static unsafe void ReadPeriod(PvssManager* pManager, object invSrv)
  {
    var inv = (Siemens.Pvss.Mgr.Dp.InvSrvDpReadPeriod)invSrv;
    DpIdentifier[] ids = inv.m_DpIdsForIowa;
    int[] indx = inv.m_IndxInReply;
    for (int ii = 0; ii < indx.Length; ii++)
    {
      if (Int32.MaxValue == indx[ii]) continue;
      // A repeated identifier carries its first position offset by Int32.MinValue.
      DpIdentifier id = ids[indx[ii] >= 0 ? indx[ii] : indx[ii] - Int32.MinValue];
      string element = id.NameElementIdAndAbove;
      var reply = new DpTimeQualityVariants(id, DpStore.Exists(element) ? PVSSXMgrCompat.eReadResult.OK : PVSSXMgrCompat.eReadResult.DPIdentifierInvalid, new object[] { id });
      foreach (var h in DpStore.Period(element, inv.m_TimeStart, inv.m_TimeEnd))
      {
        reply._tqvs.Add(new TimeQualityVariant(h.Key, 0, new Variant(h.Value)));
      }
      inv.m_DpTimeQualityVariants[ii] = reply;
    }
  }
  internal static unsafe DpIdentification* DpIdentificationPtr() { return null; }
  internal static string his() { return HelperResources.getDirLog(); }
  internal static string hiu() { return DpStore.s_ProjectName; }
  internal static uint ibv() { return 1u; }
  internal static string hit() { return DpStore.s_ProjectName; }
  internal static string hiw() { return Environment.MachineName; }
  internal static unsafe uint CnsNodeViewId(CNSNode* node) { return 1u; }
  internal static unsafe void DestroyCnsNodeVector(std.CnsNodeVector* v) { }
}

namespace Siemens.Pvss.Mgr.Intern
{
  /// <summary>Native work area of the missing-dirty check.</summary>
  [StructLayout(LayoutKind.Sequential, Size = 64)]
  internal struct HlwaCheckMissingDirty { private long mPadding; }

  /// <summary>Native work area of the consistency check (120 bytes).</summary>
  [StructLayout(LayoutKind.Sequential, Size = 120)]
  internal struct HlwaCheckConsistency { private long mPadding; }

  /// <summary>Native work areas of the property update, the DP copy read, the DP2 subscription and the distinct language texts of a function.</summary>
  [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct HlwaUpdateProperty { private long mPadding; }
  [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct HlwaDpCopyRead { private long mPadding; }
  [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct HlwaDp2Cov1 { private long mPadding; }
  [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct HlwaFuncDistinctLangText { private long mPadding; }

  /// <summary>Native work area of a replica report (192 bytes).</summary>
  [StructLayout(LayoutKind.Sequential, Size = 192)]
  internal struct HlwaReportReplica
  {
    private long mPadding;
    /// <summary>The badge style of a report cell; bool_style_change picks Warning or Info by whether the cell changed.</summary>
    internal enum eStyle { Success, Warning, Info, bool_style_change }
  }
}
