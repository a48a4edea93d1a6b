namespace Siemens.Pvss.Mgr.Intern
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.IO;
  using System.Linq;
  using System.Text.RegularExpressions;
  using System.Threading;
  using Siemens.Gms.Mgr.Func;
  using Siemens.Pvss.Mgr.Cns;
  using Siemens.Pvss.Mgr.Dp;
  using Siemens.Pvss.Mgr.Mngr;
  using Siemens.Pvss.Mgr.Trace;
  using Siemens.Pvss.Mgr.Types;
  using Siemens.Pvss.Types;

  /// <summary>
  /// The other halves of the engine's partial classes: name resolution against the runtime, the
  /// lifecycle members the public entry points call, and the trigger and helper members the
  /// handlers call.
  /// </summary>
  public partial class Engine
  {
    /// <summary>
    /// The engine's patterns: library names ("Lib__Item", the library is the part before "__",
    /// after an optional "_Kind_" prefix), the characters HTML encoding replaces (with
    /// htmlEncodeEvaluator), and the property split of references.
    /// </summary>
    static Engine()
    {
      s_RegexLibrary = new Regex(@"^(?:_[A-Za-z]+_)?(?<lib>[A-Za-z][A-Za-z0-9]*)__", RegexOptions.Compiled);
      s_RegexHtmlEncode = new Regex(@"(?<lt><)|(?<gt>>)|(?<sp> (?= ))|(?<amp>&)", RegexOptions.Compiled);
      s_MeHtmlEncode = new MatchEvaluator(htmlEncodeEvaluator);
      s_RegexSplitAt = new Regex(@"@", RegexOptions.Compiled);
      s_RegexOpenFunction = new Siemens.Gms.Comm.Regex.RegexOpenFunction();
    }

    // ---------------------------------------------------------------- name resolution

    /// <summary>
    /// Resolves a datapoint name to its identifier. With arguments, the name is a format first
    /// ("{0}:_online.._value"); without, it is taken as it is.
    /// </summary>
    internal static DpIdentifier resolveName(string format, params object[] args)
    {
      string name = (null == args || 0 == args.Length) ? format : String.Format(CultureInfo.InvariantCulture, format, args);
      return DpIdentifier.Resolve(name);
    }

    /// <summary>
    /// Resolves a reference given as its parts: the base (system and datapoint), an element or
    /// property appendix, and the config, detail and attribute. A type property that the full
    /// name carries ("Dp[.El]#Property") is the element below them.
    /// </summary>
    internal static DpIdentifier resolveNameSmart(string name, string baseName, string appendix, string conf, string details, string attributes)
    {
      string element = baseName ?? String.Empty;
      if (!String.IsNullOrEmpty(appendix)) element += appendix.StartsWith(".", StringComparison.Ordinal) ? appendix : "." + appendix;
      Group property = DpIdentifier.RegexDpId.Match(name ?? String.Empty).Groups["PropertyAndBelowType"];
      if (property.Success) element += "." + property.Value;
      if (!String.IsNullOrEmpty(conf)) element += ":" + conf + "." + details + "." + (String.IsNullOrEmpty(attributes) ? "_value" : attributes);
      return resolveName(element);
    }

    /// <summary>Resolves an alias (a CNS path or a datapoint alias) to the datapoint that carries it.</summary>
    internal static DpIdentifier resolveAlias(string name, string alias, string conf, string details, string attributes)
    {
      string dp = global::DpStore.FindByAlias(alias);
      return null == dp ? new DpIdentifier(name) { _isEmpty = true } : resolveNameSmart(name, dp, null, conf, details, attributes);
    }

    /// <summary>
    /// Resolves a CNS node name ("System.View:Tree/Path", the node "View/Tree/Path" of the name
    /// service) to the datapoint it links; returns null when there is none.
    /// </summary>
    internal static DpIdentifier resolveCns(string nameCns, Group functionHierarchy, ref string export, ref ClientMessageImpl cmi)
    {
      Match m = DpIdentifier.RegexDpId.Match(nameCns ?? String.Empty);
      string dp = global::DpStore.CnsLinkedDp(m.Groups["CnsSysDp"].Success ? m.Groups["CnsView"].Value + "/" + m.Groups["CnsTree"].Value : nameCns);
      export = dp;
      return null == dp ? null : resolveName(dp);
    }

    internal static DpIdentifier resolveDpId(DpIdentifier dpId)
    {
      return null == dpId ? null : resolveName(dpId.Name);
    }

    internal static string getDpAlias(DpIdentifier dpId)
    {
      return null == dpId ? null : global::DpStore.GetAlias(dpId.Name);
    }

    // ---------------------------------------------------------------- lifecycle

    internal void Trace(InvTraceTrace inv, string sessionName)
    {
      TrcWrp.Write("TRC", String.Format(CultureInfo.InvariantCulture, "[{0}] {1}", sessionName, inv.m_Text));
    }

    private void blITraceMark(InvTraceMark inv)
    {
      TrcWrp.Write("MARK", Convert.ToString(inv.m_Text, CultureInfo.InvariantCulture));
    }

    private void blNoIfcInject(InvBaseFacadeInject inv)
    {
      inv.executeBusinessLogic();
    }

    private void blIMngrTerminateDesktop(InvSrvMngrTerminateDesktop invSrv)
    {
      InvSrvMngrInitDesktop m;
      Monitor.Enter(this);
      try
      {
        m = m_InvSrvMngrInitDesktop;
        m_InvSrvMngrInitDesktop = null;
        m_CountInitDesktop = 0;
      }
      finally
      {
        Monitor.Exit(this);
      }
      if (!object.ReferenceEquals(null, m))
      {
        HelperMngr.terminateDesktop(m, invSrv);
      }
      Dispatcher.stop(PvssManager.eDispatchRunning.STOPPED, invSrv);
    }

    /// <summary>
    /// Creates the authorization component before the dispatcher starts; without web impersonation
    /// the manager acts for the user of the desktop that sets it.
    /// </summary>
    private static unsafe void initEarlyAuthorization(bool cacheBasicRequired, bool activateWebImpersonation)
    {
      s_pAuthorization = global::Authorization.create(activateWebImpersonation);
      if (!activateWebImpersonation) global::Authorization.setUserId(s_pAuthorization, Singleton.m_InvSrvMngrInitDesktop.ContOperation.m_UserId);
      initScopeFilter(cacheBasicRequired);
    }

    /// <summary>The user the current request runs for: its own user when impersonating web users, else the manager's.</summary>
    internal static unsafe ushort userIdCurrent()
    {
      return global::Authorization.getUserId(s_pAuthorization, null == s_ContextOperationCurrent ? (ushort)0 : s_ContextOperationCurrent.m_UserId);
    }

    private static unsafe void initStation(string workstation)
    {
      global::Authorization.initStation(s_pAuthorization, workstation);
    }

    private static unsafe ClientMessageImpl ctorClientMessageImpl(ErrClass* pEc)
    {
      return new ClientMessageImpl(null == pEc ? 0 : pEc->m_ErrorId, new object[] { null == pEc ? String.Empty : pEc->Text });
    }
  }

  internal partial class HelperResources
  {
    internal static string s_DirProject = null;
    internal static int s_ManLnr = 1;

    /// <summary>
    /// Parses the manager's command line ("-num 2 -proj /path -logDispatcher=7 ...") into the
    /// settings the other members read. Returns null when all is understood, else the message.
    /// </summary>
    internal static string Init(string cmdline, ref string cmdLineArgsTrace)
    {
      string[] arr = (cmdline ?? String.Empty).Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
      List<string> unknown = new List<string>();
      for (int i = 0; i < arr.Length; i++)
      {
        string a = arr[i];
        string key = a.TrimStart('-');
        string val = null;
        int eq = key.IndexOf('=');
        if (eq >= 0) { val = key.Substring(eq + 1); key = key.Substring(0, eq); }
        else if (i + 1 < arr.Length && !arr[i + 1].StartsWith("-", StringComparison.Ordinal)) { val = arr[++i]; }
        switch (key.ToLowerInvariant())
        {
          case "num": s_ManLnr = Int32.Parse(val, CultureInfo.InvariantCulture); break;
          case "proj": s_DirProject = val; break;
          case "logdispatcher": cClntCnt_LogDispatcher = Int32.Parse(val, CultureInfo.InvariantCulture); break;
          case "timeoutdispatcherstart": s_TimeoutDispatcherStartInSec = Int32.Parse(val, CultureInfo.InvariantCulture); break;
          case "dispatchpvssweightmax": s_DispatchPvssWeigthMax = Int64.Parse(val, CultureInfo.InvariantCulture); break;
          case "dispatchfacadeweightmax": s_DispatchFacadeWeigthMax = Int64.Parse(val, CultureInfo.InvariantCulture); break;
          case "dispatchpvssrelaxmaxms": s_DispatchPvssRelaxMaxMs = Double.Parse(val, CultureInfo.InvariantCulture); break;
          case "language": s_LanguageIdDefault = Int32.Parse(val, CultureInfo.InvariantCulture); break;
          case "explicittrace": s_ExplicitTrace1 = val; break;
          case "exitonstartuperror": s_ExitOnStartupError = true; if (null != val) i--; break;
          case "takeover": s_Takeover = true; if (null != val) i--; break;
          default: unknown.Add(a); break;
        }
      }
      cmdLineArgsTrace = String.Format(CultureInfo.InvariantCulture, "num={0}, proj={1}, logDispatcher={2}, timeoutDispatcherStart={3}", s_ManLnr, getDirLog(), cClntCnt_LogDispatcher, s_TimeoutDispatcherStartInSec);
      return 0 == unknown.Count ? null : "unknown arguments: " + String.Join(" ", unknown);
    }

    /// <summary>The project folder, ending in a separator; the log folder is "Log" below it.</summary>
    internal static string getDirLog()
    {
      string dir = s_DirProject ?? Directory.GetCurrentDirectory();
      return dir.EndsWith("/", StringComparison.Ordinal) || dir.EndsWith("\\", StringComparison.Ordinal) ? dir : dir + Path.DirectorySeparatorChar;
    }

    internal static int getManLnr() { return s_ManLnr; }

    internal static string getPvssMgrOwnerId(int manLnr)
    {
      return String.Format(CultureInfo.InvariantCulture, "{0}{1}", CmdLineArgs.s_Argv0Shortened, manLnr);
    }
  }

  internal partial class HelperMngr
  {
    /// <summary>Counts web clients up or down; the count is licence-relevant and kept in the client counting DP.</summary>
    internal static void updateWebClientCounting(InvSrvMngrInitDesktop invSrvInitDesktop, int delta, Guid session)
    {
      lock (typeof(HelperMngr))
      {
        s_WebClientCount = Math.Max(0, s_WebClientCount + delta);
        global::DpStore.Set(ManagerInfo.OnInit.DotNetMngrDp + ".WebClients:_original.._value", s_WebClientCount);
      }
    }
    internal static int s_WebClientCount = 0;

    internal static void terminateDesktop(InvSrvMngrInitDesktop invSrvInitDesktop, IInvCascadeServer invSrv)
    {
      s_WebClientCount = 0;
    }
  }
}
