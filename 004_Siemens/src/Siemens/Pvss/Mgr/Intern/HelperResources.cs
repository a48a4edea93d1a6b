namespace Siemens.Pvss.Mgr.Intern
{
  using System;
  using System.Text.RegularExpressions;
  using Siemens.Pvss.Mgr.Mngr;

  internal partial class HelperResources
  {
    internal static bool s_IsUpgrade = false;
    internal static bool s_WriteFsrAlertHdl = true;
    internal static int s_TimeoutDispatcherStartInSec = 2 * 60; // 1st from WCCILref, 2nd from here. Is a startup-time-out after which the NewDispatcher sends Redundand after his status
    internal static int s_ToggleProviderConnectInSec = 
      0;          // 10.Jan.19: Abort dispatching in connectivity 'single-transient-cluster-not-connected'...
                  //            ... for a period in range [0 .. s_ToggleProviderConnectInSec] [Sec] (started when fallback to single-operation was provided).
    internal static int s_LanguageIdDefault = 0;
    /// <summary>
    /// These stay null until configured; code reading them must allow for null.
    /// </summary>
    internal static Regex s_PurgeDpTypeNotInCns = null;
    internal static Regex s_ListDpTypeNotInCns = null;
    internal static string[] s_CascadeDebug = null;
    internal static string s_ExplicitTrace1 = null;
    internal static string [] s_ExplicitTrace2 = null;
    internal static string s_SimulatedCommandLineArgs = String.Empty;

    // For correct working the default must match the WCCOACtrl in config!
    internal static string s_CacheReadForClientName = String.Empty;
    /// <summary>
    /// Passed to web clients on initialization.
    /// </summary>
    internal static int s_BlockedFacadeThreadsAfterSec = 30;           // Timespan where a blocked client-thread (waiting on output-file) is assumed to be dangerous (in respect to process-connect)
    internal static double s_TimeoutHdbConnectionInSec = 10.0;
    internal static int s_DiagnosticClientCountingInSec = 10;
    /// <summary>
    /// Values above zero mean the log dispatcher of a project; zero means internal.
    /// </summary>
    internal static int cClntCnt_LogDispatcher = 0;                    // >0:LogDispatcher os of a PVSS-Project, = 0: PVSS internal
    internal static int s_DelayDispatcherStartInSec = 0;
    internal static int s_SplitSize = 3500;                            // UNIX: Each string greater than this size is written into a temporary file

    /// <summary>
    /// Application domain limit if reply-delay > 75 ms and high queue-weight
    /// </summary>
    internal static long s_DispatchFacadeWeigthMax = 1000; // Hat eine Begründung mit der Mailbox-Größe (2 und dem durchschnittlichem Gewicht (hier 500) 1.Apr.21: WENN gleichzeitig ReplyDelay... UNREALISTISCH!
    /// <summary>
    /// Application domain limit if reply-delay < 75 ms or low queue-weight
    /// </summary>
    internal static long s_DispatchPvssWeigthMax = 5000;  // we have seen 12.Apr.21 15.412.408.792, 1.Apr.21: zu hoch: 164.740.807.428. Hat KEINE Begründung [mehr?]

    /// <summary>
    /// Application domain limit if reply-delay > 75 ms and high queue-weight
    /// </summary>
    internal static double s_DispatchFacadeMaxMs = 7500; // 12.Apr.21: changed from 6000.0 to 7500.0 because we have seen Wait: 5875 ms', 4.Apr.21: 1500.0->6000.0
    /// <summary>
    /// Application domain limit if reply-delay < 75 ms or low queue-weight
    /// </summary>
    internal static double s_DispatchPvssRelaxMaxMs = 750.0;
    /// <summary>
    /// HW 271: s_DispatchFacadeWaitAfterProviderAbortInSec and s_DispatchFacadeMaxMs have additive effect
    /// </summary>
    internal static int s_DispatchFacadeWaitAfterProviderAbortInSec = 20;       // ATTENTION: must be at least s_ProviderConnectingInSec2 (QtocConmon.cpp)
    internal static bool s_ExitOnStartupError = false;                 // when true, pmon-instance is firstly fully started, but when something is corrupt, then abort PVSS 
    /// <summary>
    /// Passed to web clients on initialization to limit trace enqueueing while CCOM is down.
    /// </summary>
    internal static int s_MaxEnqueuedTracesWhenCcomDown = 15;	   // After so many trace messages system will stop enqueueing them - because debug-stores run full
    internal static eMngrType s_MngrType = eMngrType.EventManager | eMngrType.DistributionManager | eMngrType.DataManager;
    internal static bool s_Takeover = false;
    internal static int s_DelayEarlyDp = 480;        // Thread "Son" sleeps for 1840 ms and we want to initalize for the main thread 480 ms after pmon

    /// <summary>
    /// These are single-bit flags that may be combined with OR, so each must stay a distinct power
    /// of two.
    /// </summary>
    internal static int c_LogDispatcherSidesteps = 0x8;              // 1000, say 8 in hex (hexadecimal base), is event in CTRL-libs and DRIVER AND has the highest priority. This is the HAND_THROUGH indicator for fast disconnect.
    internal static int c_LogDispatcherFacade = 0x4;                 // 0100, say 4 in hex (hexadecimal base), is event in CTRL-libs and DRIVER          They is for info register-timeout is coming (because of chrashed driver for instance)
    internal static int c_LogDispatcherPvss = 0x2;                   // 0010, say 2 in hex (hexadecimal base), is event in  CTRL-libs
    internal static int c_LogDispatcherExecution = 0x1;              // 0001, say 1 in hex (hexadecimal base), is funny event for debugging in CTRL-libs

    internal static string shortenManager (Match match)
    {
      // Used as a regex match evaluator. The pattern must define a group named "firstChar".
      return match.Groups["firstChar"].Value + ".";
    }
  }
}
