/*
 * Tracks the distributed systems the manager knows, keyed by system number, with an online,
 * offline or unknown state for each, and also declares two small helper classes nested in Engine.
 * A hotlink listing the online system numbers flows into onHotlinkDistSystemNums, which updates
 * each system's state, rebuilds the sorted online and offline lists, and either schedules a reload
 * for systems that still need identification or hands the lists back on the hotlink. While a
 * system needs a reload, onHotlinkCovQuery and onCnsObserve queue their notifications in that
 * system's lists instead of resolving them. All of this goes through the shared Singleton
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Siemens.Pvss.Mgr;
using Siemens.Pvss.Mgr.Cns;
using Siemens.Pvss.Mgr.Dp;
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr.Intern
{
  unsafe public partial class Engine : IPvssMgrEngine
  {
    /// <summary>
    /// Plain holder of four public counters, each zero right after construction.
    /// </summary>
    internal class Statistics
    {
      public int cntFunction;
      public int cntProperty;
      public int cntCommandRule;
      public int cntMapper;

      public Statistics()
      {
        cntFunction = 0;
        cntProperty = 0;
        cntCommandRule = 0;
        cntMapper = 0;
      }
    } // of class Statistics

    /// <summary>
    /// Holds one text group as two parallel arrays, so index ii in m_ArrText and m_ArrKeyValue
    /// refers to the same item.
    /// </summary>
    internal class TextGroup
    {
      public LangText[] m_ArrText;
      public uint[] m_ArrKeyValue;
      public bool usedInModel;

      /// <summary>
      /// Copies the text and key value of every item in order; an empty Items array gives two empty
      /// arrays, and usedInModel always starts false.
      /// </summary>
      public TextGroup(TxGroupRaw tgr)
      {
        m_ArrText = new LangText[tgr.Items.Length];
        m_ArrKeyValue = new uint[tgr.Items.Length];
        usedInModel = false;
        for (int ii = 0; ii < tgr.Items.Length; ii++)
        {
          m_ArrText[ii] = tgr.Items[ii].Text;
          m_ArrKeyValue[ii] = tgr.Items[ii].Key_Value;
        }
      }
    } // of class TextGroup
  } // of class Engine

  internal partial class SystemRegistry
  {
    private partial class SystemInfo
    {
      /// <summary>
      /// Bit flags that the setters below combine and clear one at a time; no member uses the value
      /// 0x02.
      /// </summary>
      [Flags]
      public enum eState
      {
        None =           0,
        EnforceReload =  1,
        DpIdentification =    0x04,
        OwnSystem =      0x08,
        DistUnknown =    0x10,
        DistOffline =    0x20,
        Reloading =      0x40,
      } // of eState

      public List<InvNotDpCovQueryValues> m_ListInvNotDpCovQueryValues = null;
      public List<InvNotCnsObserve> m_ListInvNotCnsObserve = null;

      private eState m_State;
      private uint m_SystemNumber;
      private DpIdentifier m_System;

      /// <summary>
      /// A new system starts with only DistUnknown set, no DpIdentifier, and empty lists for
      /// delayed notifications.
      /// </summary>
      public SystemInfo(uint systemNumber)
      {
        m_ListInvNotDpCovQueryValues = null;
        m_ListInvNotCnsObserve = null;

        m_State = eState.DistUnknown;
        m_SystemNumber = systemNumber;
        m_System = null;

        m_ListInvNotDpCovQueryValues = new List<InvNotDpCovQueryValues>();
        m_ListInvNotCnsObserve = new List<InvNotCnsObserve>();
      }

      /// <summary>
      /// Prints the DpIdentifier when one is known, and otherwise falls back to the bare system
      /// number.
      /// </summary>
      public void Dump(VisitFmt vf)
      {
        if (!object.ReferenceEquals(null, m_System))
        {
          vf.Newline("sys=");
          m_System.Visit(vf);
          vf.AppendFormat(", state={0:G}", m_State);
        }
        else
        {
          vf.Newline("sys={0}, state={1:G}", m_SystemNumber, m_State);
        }
      }

      /// <summary>
      /// Clears both distribution flags and sets OwnSystem, keeping the other bits; for example,
      /// 0x14 (DistUnknown plus DpIdentification) becomes 0x0C.
      /// </summary>
      public void setOwnSystem()
      {
        m_State = m_State & ~(eState.DistUnknown | eState.DistOffline) | eState.OwnSystem;
      }

      public uint SystemNumber
      {
        get
        {
          return m_SystemNumber;
        }
      }

      public eState State
      {
        get
        {
          return m_State;
        }
      }

      public DpIdentifier System
      {
        get
        {
          return m_System;
        }
      }

      /// <summary>
      /// Always clears DistUnknown, then clears DistOffline on true or sets it on false; starting
      /// from 0x10, true gives 0 and false gives 0x20.
      /// </summary>
      public bool Confirmed
      {
        set
        {
          int nL1State = (int)m_State & ~(int)eState.DistUnknown;

          m_State = (eState)nL1State;
          if (value)
          {
            m_State = (eState)(nL1State & ~(int)eState.DistOffline);
          }
          else
          {
            m_State = (eState)(nL1State | (int)eState.DistOffline);
          }
        }
      }

      /// <summary>
      /// Touches only the Reloading bit, setting it on true and clearing it on false.
      /// </summary>
      public bool Reload
      {
        set
        {
          int nL1State = (int)m_State & ~(int)eState.Reloading;
          m_State = (eState)nL1State;
          if (value)
          {
            m_State = (eState)(nL1State | (int)eState.Reloading);
          }
          else
          {
            m_State = (eState)(nL1State & ~(int)eState.Reloading);
          }
        }
      }

      /// <summary>
      /// Returns false for a null or empty array. Otherwise it returns true only if every variant
      /// that has no client message and is not a refresh has a null name; variants that are skipped
      /// never make the result false.
      /// </summary>
      private bool allDpIdEmpty(DpVariant[] dpVariants)
      {
        bool fL1Empty;
        if (null != dpVariants)
        {
          DpVariant dpVariant;
          int nL1Quantity = dpVariants.Length;
          fL1Empty = 0 < nL1Quantity;
          for (int ii = 0; ii < dpVariants.Length; ii++)
          {
            dpVariant = dpVariants[ii];
            if (!dpVariant.HasClientMessage)
            {
              if (!dpVariant.IsRefresh)
              {
                fL1Empty = fL1Empty && (null == dpVariant._dpIdentifier._name);
              }
            }
          } // of loop dpVariant
        }
        else
        {
          fL1Empty = false;
        }
        return fL1Empty;
      }
    } // of class SystemInfo

    internal uint m_OwnSystemNumber;
    internal DpIdentifier m_OwnSystem;
    internal List<DpIdentifier> m_AllSystems;
    private List<DpIdentifier> m_AllSystemsOnline; // after HotlinkDistributedSystemNumbers
    private List<DpIdentifier> m_AllSystemsOffline; // after HotlinkDistributedSystemNumbers
    private InvHotlinkDistManagerSystemNums m_InvHotlinkDistManagerSystemNums; // if not null -> reload in progress
    private Dictionary<uint, SystemInfo> m_Dict;

    private SystemRegistry()
    {
      m_OwnSystemNumber = 0u;
      m_OwnSystem = null;
      m_AllSystems = null;
      m_AllSystemsOnline = null;
      m_AllSystemsOffline = null;
      m_InvHotlinkDistManagerSystemNums = null;
      m_Dict = null;

      m_Dict = new Dictionary<uint, SystemInfo>();
      m_AllSystems = new List<DpIdentifier>();
      m_AllSystemsOnline = new List<DpIdentifier>();
      m_AllSystemsOffline = new List<DpIdentifier>();
    }

    /// <summary>
    /// Handles the list of online system numbers. It returns true if at least one system needs a
    /// DpIdentification reload or something was purged. In that case it keeps the hotlink as
    /// pending and does not fill the system arrays on it.
    /// </summary>
    internal bool onHotlinkDistSystemNums(InvHotlinkDistManagerSystemNums invHotlink)
    {
      bool fL1Trace = true;
      bool fL1Scheduled = false;
      VisitFmt vfL1 = null;
      SystemInfo sys1L1;
      m_AllSystemsOnline.Clear();
      m_AllSystemsOffline.Clear();
      // Drops any earlier pending hotlink, so only this call can set a new one.
      m_InvHotlinkDistManagerSystemNums = null;

      foreach (SystemInfo sys1 in m_Dict.Values)
      {
        // The own system counts as online without being listed, but only when the hotlink is not a
        // refresh.
        bool fL1IsOnline = (!invHotlink.m_IsRefresh && (sys1.SystemNumber == m_OwnSystemNumber));
        if (!fL1IsOnline)
        {
          fL1IsOnline = 0 <= Array.IndexOf(invHotlink.m_SystemsOnline, sys1.SystemNumber);
        }

        sys1.Confirmed = fL1IsOnline;
        // fL1Trace is always true, so these comparisons simply test the right-hand value.
        if (fL1Trace == fL1IsOnline)
        {
          if (fL1Trace == sys1.isReloadRequired(null))
          {
            fL1Scheduled = true;
            m_InvHotlinkDistManagerSystemNums = invHotlink;
            if (null==vfL1)
            {
              vfL1 = new VisitFmt(false, false);
            }
            else
            {
              vfL1.Newline();
            }
            vfL1.AppendFormat("Scheduling DpIdentification-reload for already existing sys={0}, state={1}:", sys1.SystemNumber, sys1.State);
          }
          else
          {
            // Only online systems that need no reload go into the online list; systems that are
            // scheduled for a reload are left out of both lists.
            m_AllSystemsOnline.Add(sys1.System);
          }
        }
      } // of foreach (SystemInfo sys1 ...)
      
      m_AllSystemsOnline.Sort();
      // Offline systems are worked out only when some known system is missing from the online
      // list; for example, AllSystems {A,B,C} with online {A} gives offline {B,C}.
      if (m_AllSystems.Count > m_AllSystemsOnline.Count)
      {
        // m_AllSystemsOffline clear at the beginning
        foreach (DpIdentifier sys in m_AllSystems)
        {
          if (!m_AllSystemsOnline.Contains(sys))
          {
            m_AllSystemsOffline.Add(sys);
          }
        }
        m_AllSystemsOffline.Sort();
      }

      // Second pass over the reported numbers; getSys1 creates entries for numbers seen for the
      // first time, and each of them is checked for a reload too.
      foreach (uint systemNumber in invHotlink.m_SystemsOnline)
      {
        {
          if (fL1Trace == (sys1L1 = getSys1(systemNumber)).isReloadRequired(null))
          {
            fL1Scheduled = true;
            m_InvHotlinkDistManagerSystemNums = invHotlink;
            if (null == vfL1)
            {
              vfL1 = new VisitFmt(false, false);
            }
            else
            {
              vfL1.Newline();
            }
            vfL1.AppendFormat("Scheduling DpIdentification-reload for newly found sys={0}, state={1}:", systemNumber, sys1L1.State);
          }
        }
      } // of loop systemNumber

      TrcExt trc = Trc_.IsVer2(Trc_.eMod.Sys);
      if (! object.ReferenceEquals(null, trc)) // verbose logging Vsys Begin
      {
        VisitFmt vf = trc.Vf;
        vf.AppendFormat("SysN::onHotlinkDistSystemNums(#={0}) ownSys={1}, otherSys=", invHotlink.m_SystemsOnline.Length, m_OwnSystemNumber);
        foreach (uint systemNumber in invHotlink.m_SystemsOnline)
        {
          vf.AppendFormat("{0}, ", systemNumber);
        }
        Dump(vf);
        TrcStatic.HardNoStack(trc);
      } // verbose logging Vsys End

      // The sorted arrays are handed back only when no reload was scheduled above.
      if (object.ReferenceEquals(null, m_InvHotlinkDistManagerSystemNums))
      {
        invHotlink.m_OwnSystem = m_OwnSystem;
        invHotlink.m_AllSystems = m_AllSystems.ToArray();
        invHotlink.m_AllSystemsOnline = m_AllSystemsOnline.ToArray();
        invHotlink.m_AllSystemsOffline = m_AllSystemsOffline.ToArray();
      } // if (object.ReferenceEquals(null, m_InvHotlinkDistManagerSystemNums))

      // Purging runs whatever the outcome above, and a successful purge also counts as scheduled.
      if (fL1Trace == txPurge(ref vfL1))
      {
        fL1Scheduled = true;
      } // of 'if (fL1Trace == txPurge('

      if (! object.ReferenceEquals(null, vfL1))
      {
        // All scheduling and purge messages gathered in this call are written out as one warning.
        TrcWrp.WarUncondWithStack(0, vfL1.ToString());
      } // of 'if (! object.ReferenceEquals(null, vfL1))'

      return fL1Scheduled;
    } // of onHotlinkDistSystemNums

    /// <summary>
    /// Returns true when the query result cannot be resolved yet; the notification is then queued
    /// on its system. Otherwise the notification receives the system's DpIdentifier.
    /// </summary>
    internal bool onHotlinkCovQuery(uint systemNumber, InvNotDpCovQueryValues invNot, InvSrvDpCovQuery invSrv)
    {
      bool fL1Trace = true;
      VisitFmt vf;
      SystemInfo sys1L1 = getSys1(systemNumber);
      DpVariant[] arrVariants;
      // The variants are checked only when the query asks for verification; otherwise
      // isReloadRequired gets null.
      if (fL1Trace == invSrv.m_VerifyDpIdResolved)
      {
        arrVariants = invNot.m_DpVariants;
      }
      else
      {
        arrVariants = null;
      }
      bool fL1Unresolvable = sys1L1.isReloadRequired(arrVariants);
      if (fL1Trace == fL1Unresolvable)
      {
        vf = new VisitFmt();
        vf.AppendFormat("Detecting non-resolvable indication (sys={0}) for SQL={1}\n", systemNumber, invSrv.m_SqlQuery);
        // The full notification and up to ten variants are printed only for the first one queued
        // on this system, which keeps later warnings short.
        if (0 == sys1L1.m_ListInvNotDpCovQueryValues.Count)
        {
          vf.Visit((string)null, invNot);
          vf.VisitArray(", ", arrVariants, 10);
        }
        sys1L1.m_ListInvNotDpCovQueryValues.Add(invNot);
        vf.Newline("#Delayed InvNotDpCovQueryValues: {0}.", sys1L1.m_ListInvNotDpCovQueryValues.Count);
        TrcWrp.WarUncondWithStack(0, vf.ToString());
      }
      else
      {
        invNot.m_System = sys1L1.System;
      }
      return fL1Unresolvable;
    }

    /// <summary>
    /// Same pattern as onHotlinkCovQuery for CNS observations, but with no variants to check; each
    /// queued notification is printed in full.
    /// </summary>
    unsafe internal bool onCnsObserve(SystemNumType* snt, InvNotCnsObserve invNot)
    {
      bool fL1Trace = true;
      VisitFmt vf;
      uint systemNumber = snt->SystemNumber();
      SystemInfo sys1L1 = getSys1(systemNumber);
      bool fL1Unresolvable = sys1L1.isReloadRequired(null);
      if (fL1Trace == fL1Unresolvable)
      {
        vf = new VisitFmt();
        vf.AppendFormat("Detecting non-resolvable CNS indication (sys={0}):\n", systemNumber);
        vf.Visit((string)null, invNot);
        sys1L1.m_ListInvNotCnsObserve.Add(invNot);
        vf.Newline("#Delayed InvNotCnsObserve: {0}.", sys1L1.m_ListInvNotCnsObserve.Count);
        TrcWrp.WarUncondWithStack(0, vf.ToString());
      }
      return fL1Unresolvable;
    }

    /// <summary>
    /// Marks every known system as offline and leaves none online.
    /// </summary>
    internal void onLooseAllSystems()
    {
      m_AllSystemsOnline.Clear();
      m_AllSystemsOffline.Clear();
      m_AllSystemsOffline.AddRange(m_AllSystems);
    }

    unsafe internal void rxTypeContainer(SystemNumType* snt)
    {
    }

    internal void Dump(VisitFmt vf)
    {
      foreach (var sys1 in m_Dict.Values)
      {
        sys1.Dump(vf);
      }
    }

    /// <summary>
    /// Throws ArgumentException when the number is unknown, or when it is known but no DpIdentifier
    /// has been set for it yet.
    /// </summary>
    internal DpIdentifier systemOrThrow(uint systemNumber)
    {
      SystemInfo sys1 = null;
      if (!m_Dict.TryGetValue(systemNumber, out sys1))
      {
        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Sys={0} is not resolvable in AllSystems", systemNumber), "systemNumber");
      }
      if (object.ReferenceEquals(null, sys1.System))
      {
        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Though resolvable in AllSystems, there is no Name for sys={0}", systemNumber), "systemNumber");
      }
      return sys1.System;
    }

    /// <summary>
    /// Asks each system that is in identification and online to purge. It returns true if any of
    /// them reports a purge.
    /// </summary>
    private bool txPurge(ref VisitFmt vf)
    {
      bool fL1Trace = true;
      bool fL1Purged = false;
      foreach (var sys1L1 in m_Dict.Values)
      {
        // Masks with DpIdentification, DistUnknown and DistOffline and requires exactly
        // DpIdentification; for example, state 0x0C masks to 0x04 and is purged, while 0x24 masks
        // to 0x24 and is skipped.
        if ((int)SystemInfo.eState.DpIdentification == ((int)sys1L1.State & ((int)SystemInfo.eState.DpIdentification | (int)SystemInfo.eState.DistUnknown | (int)SystemInfo.eState.DistOffline)))
        {
          // The call comes before || so that every eligible system is purged, even after an
          // earlier one has returned true.
          fL1Purged = (fL1Trace == sys1L1.txPurge(ref vf)) || fL1Purged;
        }
      } // of foreach

      return fL1Purged;
    } // of txPurge

    /// <summary>
    /// Looks up the system or creates it on first sight.
    /// </summary>
    private SystemInfo getSys1(uint systemNumber)
    {
      SystemInfo sys1L1 = null;
      if (!m_Dict.TryGetValue(systemNumber, out sys1L1))
      {
        sys1L1 = new SystemInfo(systemNumber);
        // System number 0 gets a new SystemInfo on every call and is never stored, so nothing set
        // on it is kept between calls.
        if (0 != systemNumber)
        {
          m_Dict.Add(systemNumber, sys1L1);
          Trc_.VerWithStack(Trc_.eMod.Sys, "Seeing system={0} for the first time", systemNumber); // verbose logging Vsys
        }
        else
        {
          Trc_.VerWithStack(Trc_.eMod.Sys, "Seeing system=0 => ignored (not added into dictionary)"); // verbose logging Vsys
        }
      }
      return sys1L1;
    }

    /// <summary>
    /// Created once when the type is initialized; the other Engine code reaches the registry
    /// through this instance.
    /// </summary>
    internal static SystemRegistry Singleton = new SystemRegistry();
  } // of class SystemRegistry
} // of namespace Siemens.Pvss.Mgr.Intern
