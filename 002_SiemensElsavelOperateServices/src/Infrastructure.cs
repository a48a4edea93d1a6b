using System;
using System.Text;
using TelriVio;
using Microsoft.Win32;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Siemens.Elsavel.Operate.Services
{
    /// <summary>
    /// This class provides access infrastructure functions of the Operate
    /// </summary>
    public static class Infrastructure
    {
        /// <summary>
        /// Item path for the language; ReadCurrentLanguage reads it, WriteNewLanguage writes it and
        /// SubscribeHmiSlLanguage watches it for changes.
        /// </summary>
        private const String m_sLanguageItemName = "/Hmi/CurrentLanguage";  // PI
        /// <summary>
        /// Item path for the resolution; when reading it yields an empty string, ReadResolution
        /// falls back to the ini file in the user directory.
        /// </summary>
        private const String m_sResolutionItemName = "/Hmi/CurrentResolution";  // PI - not supported by hmihost with Operate V4.4HF3
        private const String m_sAccessLevelItemName = "/Nck/Configuration/accessLevel";  // MD-View
        /// <summary>
        /// Item address of the active channel number, used both for the one-shot read in the
        /// ChannelNumber getter and for the change subscription.
        /// </summary>
        private const String m_sChannelNoItemName = "DB19.DBB22";                   // PLC-DB (active channel)

        /// <summary>
        /// Multicast client callbacks; a null delegate means no subscribers, and the unsubscribe
        /// methods use that to decide when to release the underlying data source.
        /// </summary>
        private static LanguageChanged m_cbLang;
        private static ResolutionChanged m_cbRes;
        private static AccessLevelChanged m_cbAccessLevel;
        private static ChannelNumberChanged m_cbChannelNo;

        /// <summary>
        /// These two callback lists have no data subscription behind them; they are fired from the
        /// setters of ConnectionStateNcu, ConnectionStatePlc and OperateRunning, and Init does not
        /// clear them.
        /// </summary>
        private static ControlConnectionStateChanged m_cbConnectStateChanged;
        private static OperateStateChanged m_cbOperateStateChanged;

        /// <summary>
        /// Cached values last read or delivered by a change callback; the subscribe methods hand
        /// them to later subscribers without a fresh read.
        /// </summary>
        private static String m_sLanguage;
        private static ScreenResolution m_tScreenResolution;
        private static AccessLevel m_nAccessLevel;
        /// <summary>
        /// Lock between the polling worker, which writes m_nAccessLevel, and the AccessLevel
        /// getter, which reads it.
        /// </summary>
        private static Object m_oAccessLevelLock = new Object();
        private static int m_nChanNo;

        /// <summary>
        /// Per-topic subscription objects; non-null means the subscription is active, which is how
        /// the Subscribe methods choose between starting it and replaying the cached value.
        /// </summary>
        private static DataSvc m_DataLang = null;
        private static DataSvc m_DataRes = null;
        private static DataSvc m_DataChanNo = null;
        /// <summary>
        /// Created in Init and disposed in Reset; every navigation, NCU, channel, access level and
        /// shutdown call goes through it, so it is null before the host is found and after it
        /// exits.
        /// </summary>
        private static SlSystemManagerWrapper m_SysMngr = null;

        /// <summary>
        /// Installation and configuration directories filled by SetHmiSlDirs; of these, the file
        /// fallbacks use m_sUserPath, and the others are only logged.
        /// </summary>
        private static String m_sHmiSl = "";
        private static String m_sSiemensPath = "";
        private static String m_sAddonPath = "";
        private static String m_sOemPath = "";
        private static String m_sUserPath = "";
        /// <summary>
        /// Appended directly to m_sUserPath, which SetHmiSlDirs always builds with a trailing
        /// slash, so plain concatenation gives the full ini path.
        /// </summary>
        private static String m_sSlResourceServiceIniFilename = "slrs.ini";

        /// <summary>
        /// The connect_state value treated as connected in OnConnectStateChanged; any other value
        /// counts as disconnected.
        /// </summary>
        private static int STATE_CONNECTED = 30;
        /// <summary>
        /// Wrappers for the nc and plc connect_state subscriptions, created by
        /// SubscribeConnectionIndicators and released by UnSubscribeConnectionIndicators.
        /// </summary>
        private static TelriVio.DataSvcWrapper m_oNcConnectionState = null;
        private static TelriVio.DataSvcWrapper m_oPlcConnectionState = null;
        /// <summary>
        /// Reported to connection-state subscribers; set true only after CheckNcAccess or
        /// CheckPlcAccess completes a real read, and set false on a non-connected state or in
        /// Reset.
        /// </summary>
        private static Boolean m_bNcConnected = false;
        private static Boolean m_bPlcConnected = false;

        /// <summary>
        /// Handle of the host process found by CheckForServices; its exit starts Reset and a new
        /// search.
        /// </summary>
        private static Process m_procSlSmHmiHost = null;
        /// <summary>
        /// True from Init until Reset; readable through OperateRunning and IsHmiRunning.
        /// </summary>
        private static Boolean m_bOperateRunning = false;

        /// <summary>
        /// Worker that polls the access level; non-null means polling is active and the AccessLevel
        /// getter returns its cached value.
        /// </summary>
        private static BackgroundWorker m_BackWorkerAccessLevel = null;
        /// <summary>
        /// Starts signalled so waiting on it never blocks when no worker has run;
        /// SubscribeAccesslevel resets it before starting the worker and the DoWork wrapper sets it
        /// in a finally block, so UnSubscribeAccesslevel can wait for the loop to really end.
        /// </summary>
        private static ManualResetEvent m_evAccessLevelDone = new ManualResetEvent(true);


        /// <summary>
        /// Win32 ini reader used by the file fallbacks; it returns the number of characters copied
        /// into the buffer, and when the key is missing it copies the given default instead.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern Int32 GetPrivateProfileString(String lpAppName, String lpKeyName, String lpDefault, StringBuilder lpReturnedString, Int32 nSize, String lpFileName);



        /// <summary>
        /// initializes a new Infrastucture object
        /// </summary>
        static Infrastructure()
        {
            // The type initializer runs on the first access to any member, so that first access
            // blocks inside CheckForServices: at least 1 s when no host is running, or until the
            // host is 4 s old plus Init when it is.
            Logging.StepIn(SvcEnum.InfraStruct, "Infrastructure");
            // Passing true only turns on the extra "checking" log lines; the thread-pool retries
            // pass null, which Convert.ToBoolean turns into false.
            CheckForServices(true);
            Logging.StepOut(SvcEnum.InfraStruct, "Infrastructure");
        }


        /// <summary>
        /// subscribe client on language changed event
        /// </summary>
        /// <param name="cb">client callback</param>
        public static void SubscribeLanguageChanged(LanguageChanged cb)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "SubscribeLanguageChanged");

            // The callback is added before the subscription is created, so a change notification
            // arriving right after Subscribe already reaches it.
            m_cbLang += cb;

            // Only the first subscriber creates the DataSvc subscription and is not called here;
            // later subscribers get the cached language synchronously.
            if (m_DataLang == null)
            {
                SubscribeHmiSlLanguage();
            }
            else
            {
                // The cached language may still be the empty string Init set, if neither a
                // notification nor a CurrentLanguage read has updated it yet.
                cb.Invoke(m_sLanguage);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "SubscribeLanguageChanged");
        }

        /// <summary>
        /// un-subscribe client from language changed event
        /// </summary>
        /// <param name="cb">client callback</param>
        public static void UnSubscribeLanguageChanged(LanguageChanged cb)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "UnSubscribeLanguageChanged");

            // Removing a delegate that was never added leaves the list unchanged, so a duplicate
            // or unknown unsubscribe is a no-op.
            m_cbLang -= cb;

            // Once the last callback is gone the DataSvc subscription is disposed; a later
            // SubscribeLanguageChanged creates a new one.
            if (m_cbLang == null)
            {
                UnSubscribeHmiSlLanguage();
            }
            Logging.StepOut(SvcEnum.InfraStruct, "UnSubscribeLanguageChanged");

        }


        /// <summary>
        /// subscribe client on resolution changed event
        /// </summary>
        /// <param name="cb">client callback</param>
        public static void SubscribeResolutionChanged(ResolutionChanged cb)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "SubscribeResolutionChanged");

            // As with language, the callback is registered before a subscription might be started.
            m_cbRes += cb;

            // The first subscriber starts the resolution subscription; later ones get the cached
            // value.
            if (m_DataRes == null)
            {
                SubscribeHmiSlResolution();
            }
            else
            {
                // The cached resolution is 0x0 until a read or a change notification fills it.
                cb.Invoke(m_tScreenResolution);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "SubscribeResolutionChanged");

        }

        /// <summary>
        /// un-subscribe client from resolution changed event
        /// </summary>
        /// <param name="cb">client callback</param> 
        public static void UnSubscribeResolutionChanged(ResolutionChanged cb)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "UnSubscribeResolutionChanged");

            m_cbRes -= cb;

            // Releasing only after the last callback leaves keeps the subscription alive while any
            // client still listens.
            if (m_cbRes == null)
            {
                UnSubscribeHmiSlResolution();
            }
            Logging.StepOut(SvcEnum.InfraStruct, "UnSubscribeResolutionChanged");

        }


        /// <summary>
        /// subscribe client on access level changed event
        /// </summary>
        /// <param name="cb">client callback</param>  
        public static void SubscribeAccessLevelChanged(AccessLevelChanged cb)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "SubscribeAccessLevelChanged");

            // Added first so the worker, once started, already sees this callback when it reports
            // the first differing level.
            m_cbAccessLevel += cb;

            // The first subscriber starts the polling worker, which seeds its cache with
            // AccessLevel.SIEMENS; this subscriber is therefore called only if the polled level
            // differs from that seed.
            if (m_BackWorkerAccessLevel == null)
            {
                SubscribeAccesslevel();
            }
            else
            {
                // The AccessLevel getter, with the worker running, returns the last polled value
                // under the lock instead of querying the system manager.
                cb.Invoke(AccessLevel);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "SubscribeAccessLevelChanged");

        }

        /// <summary>
        /// un-subscribe client from access level changed event
        /// </summary>
        /// <param name="cb">client callback</param> 
        public static void UnSubscribeAccessLevelChanged(AccessLevelChanged cb)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "UnSubscribeAccessLevelChanged");

            m_cbAccessLevel -= cb;

            // Stopping the worker waits for its loop to exit, so the last unsubscribe blocks for
            // up to one poll interval.
            if (m_cbAccessLevel == null)
            {
                UnSubscribeAccesslevel();
            }
            Logging.StepOut(SvcEnum.InfraStruct, "UnSubscribeAccessLevelChanged");
        }


        /// <summary>
        /// subscribe client on channel number changed event
        /// </summary>
        /// <param name="cb">client callback</param>  
        public static void SubscribeChannelNoChanged(ChannelNumberChanged cb)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "SubscribeChannelNoChanged");

            // Registered before the subscription starts, as for the other topics.
            m_cbChannelNo += cb;

            // First subscriber starts the channel subscription; later ones get the cached number.
            if (m_DataChanNo == null)
            {
                SubscribeChannelNo();
            }
            else
            {
                // The cached number is 0 after Init until a read or change notification sets it.
                cb.Invoke(m_nChanNo);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "SubscribeChannelNoChanged");

        }

        /// <summary>
        /// un-subscribe client from channel number changed event
        /// </summary>
        /// <param name="cb">client callback</param> 
        public static void UnSubscribeChannelNoChanged(ChannelNumberChanged cb)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "UnSubscribeChannelNoChanged");

            m_cbChannelNo -= cb;

            // The last unsubscribe disposes the channel DataSvc.
            if (m_cbChannelNo == null)
            {
                UnSubscribeChannelNo();
            }
            Logging.StepOut(SvcEnum.InfraStruct, "UnSubscribeChannelNoChanged");
        }




        /// <summary>
        /// subscribe client on control connection state changed event
        /// </summary>
        /// <param name="cb">client callback</param> 
        public static void SubscribeConnectionState(ControlConnectionStateChanged cb)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "SubscribeConnectionState");

            // There is no separate subscription for connection state; the callback is invoked here
            // with the current flags and afterwards by the property setters.
            m_cbConnectStateChanged += cb;
            // Called synchronously on the subscribing thread before this method returns.
            cb.Invoke(m_bNcConnected, m_bPlcConnected);
            Logging.StepOut(SvcEnum.InfraStruct, "SubscribeConnectionState");
        }

        /// <summary>
        /// un-subscribe client from control connection state changed event
        /// </summary>
        /// <param name="cb">client callback</param> 
        public static void UnSubscribeConnectionState(ControlConnectionStateChanged cb)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "UnSubscribeConnectionState");

            // Only removes the callback; the connect_state subscriptions stay active until Reset.
            m_cbConnectStateChanged -= cb;
            Logging.StepOut(SvcEnum.InfraStruct, "UnSubscribeConnectionState");
        }

        /// <summary>
        /// subscribe client on operate state changed event
        /// </summary>
        /// <param name="cb">client callback</param> 
        public static void SubscribeOperateStateChanged(OperateStateChanged cb)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "SubscribeOperateStateChanged");

            // Operate-state callbacks survive Init and Reset, so a client subscribed once is told
            // about every later start and stop of the host.
            m_cbOperateStateChanged += cb;

            // Reports the current flag right away, false when no host has been found yet.
            cb.Invoke(m_bOperateRunning);

            Logging.StepOut(SvcEnum.InfraStruct, "SubscribeOperateStateChanged");
        }

        /// <summary>
        /// un-subscribe client from operate state changed event
        /// </summary>
        /// <param name="cb">client callback</param> 
        public static void UnSubscribeOperateStateChanged(OperateStateChanged cb)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "UnSubscribeOperateStateChanged");

            m_cbOperateStateChanged -= cb;

            Logging.StepOut(SvcEnum.InfraStruct, "UnSubscribeOperateStateChanged");
        }


        /// <summary>
        /// ask the current operate running state
        /// </summary>
        public static Boolean OperateRunning
        {
            get { return m_bOperateRunning; }

            internal set
            {
                // The internal setter is used by Init (true) and Reset (false).
                m_bOperateRunning = value;

                // Callbacks run synchronously on the thread that sets the value, such as the host
                // exit handler's thread.
                if (m_cbOperateStateChanged != null)
                {
                    m_cbOperateStateChanged.Invoke(m_bOperateRunning);

                    Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "Client notified on new Operate state - running: " + m_bOperateRunning.ToString());
                }
            }
        }


        /// <summary>
        /// ask the current connection state for NCU
        /// </summary>
        public static Boolean ConnectionStateNcu
        {
            get { return m_bNcConnected; }

            internal set
            {
                // The setter notifies even when the value does not change, such as each successful
                // CheckNcAccess.
                m_bNcConnected = value;

                if (m_cbConnectStateChanged != null)
                {
                    // Both flags are passed, so subscribers always see the pair, with NCU first.
                    m_cbConnectStateChanged.Invoke(m_bNcConnected, m_bPlcConnected);
                }
                // Logged outside the null check, so the change is logged even with no subscribers.
                Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "Client notified on new connection state - PLC: " + m_bPlcConnected.ToString() + ", NCU: " + m_bNcConnected.ToString());
            }
        }


        /// <summary>
        /// ask the current connection state to any PLC
        /// </summary>
        public static Boolean ConnectionStatePlc
        {
            get { return m_bPlcConnected; }

            internal set
            {
                // Same pattern as ConnectionStateNcu; the callback receives (NCU, PLC) in that
                // order.
                m_bPlcConnected = value;

                if (m_cbConnectStateChanged != null)
                {
                    m_cbConnectStateChanged.Invoke(m_bNcConnected, m_bPlcConnected);
                }
                Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "Client notified on new connection state - PLC: " + m_bPlcConnected.ToString() + ", NCU: " + m_bNcConnected.ToString());
            }
        }

        /// <summary>
        /// ask the current language
        /// </summary>
        public static String CurrentLanguage
        {
            get
            {
                // Every get does a fresh read, with the ini file fallback, and refreshes the cache
                // that subscribers are replayed from.
                m_sLanguage = ReadCurrentLanguage();
                return m_sLanguage;
            }
            set
            {
                // Write failures are only logged, so the read-back may return the previous
                // language; the cache holds what the service reports, not the value passed in.
                WriteNewLanguage(value);
                m_sLanguage = ReadCurrentLanguage();
            }

        }

        /// <summary>
        /// ask the current screen resolution
        /// </summary>
        public static ScreenResolution CurrentResolution
        {
            get
            {
                // Every get reads again, falling back to the ini file and parsing into X and Y.
                m_tScreenResolution = ReadResolution();
                return m_tScreenResolution;
            }
            set
            {
                // Written as "XxY" and read back, so the cached value is what the service or the
                // file reports.
                WriteResolution(value);
                m_tScreenResolution = ReadResolution();
            }
        }


        /// <summary>
        /// The current access level. This property can only be read.
        /// </summary>
        public static AccessLevel AccessLevel
        {
            get
            {
                // With no worker running, the getter queries the system manager directly and
                // stores the result outside the lock.
                if (m_BackWorkerAccessLevel == null)
                {
                    m_nAccessLevel = (AccessLevel)m_SysMngr.getAccessLevel();
                }
                // The KEY_0 start value is always replaced inside the lock.
                AccessLevel nAL_Local = AccessLevel.KEY_0;
                // Paired with the worker's locked writes, so the value copied out is a whole enum
                // value written by one side.
                lock (m_oAccessLevelLock)
                {
                    nAL_Local = m_nAccessLevel;
                }
                Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   current accesslevel setting = " + nAL_Local.ToString());
                return nAL_Local;
            }
        }


        /// <summary>
        /// ask the current channel number or switch to given channel
        /// </summary>
        public static int ChannelNumber
        {
            get
            {
                // Each get performs its own read of the channel item.
                Item item = new Item(m_sChannelNoItemName);

                try
                {
                    DataSvc dataSvc = new DataSvc();
                    dataSvc.Read(item);
                    // If the read or conversion fails, the method falls through to return the last
                    // cached number, from an earlier read, a change notification, or 0 from Init.
                    m_nChanNo = Convert.ToInt32(item.Value);
                }
                catch (DataSvcException ex)
                {
                    Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 
                        100, "   Exception = " + ex.Message + " - ErrorNo = " + ex.ErrorNumber);
                    Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 100, "   Cannot read \"active channel no.\" !");
                }
                catch (Exception ex)
                {
                    Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 0, "   Exception = " + ex.Message);
                }

                return m_nChanNo;
            }
            set
            {
                // The setter does not update the cache; a later get reads the channel item again.
                SelectChannel(value);
            }
        }

        /// <summary>
        /// switch to given channel.
        /// </summary>
        /// <param name="channel">channel number 1 or 2 or 3</param>
        public static void SelectChannel(int channel)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "SelectChannel, channel = " + channel.ToString());
            try
            {
                // System manager errors are logged and rethrown as InfrastructureException with
                // the same message and number, keeping the original as inner exception.
                m_SysMngr.setChannel(channel);
            }
            catch (SlSystemManagerException ex)
            {
                Logging.Log(TraceLevel.Error, SvcEnum.InfraStruct, 0,
                            "SelectChannel failed, " + ex.Message + ", errno: " + ex.ErrorNumber);
                throw new InfrastructureException(ex.Message, ex.ErrorNumber, ex);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "SelectChannel");
        }


        /// <summary>
        /// ask the name of the current active control unit or switch to a given NCU
        /// </summary>
        public static String ActiveNcu
        {
            get
            {
                Logging.StepIn(SvcEnum.InfraStruct, "Get Current Active NCU");

                String sNcu = "";
                try
                {
                    // Errors from the system manager are rewrapped so callers only deal with
                    // InfrastructureException.
                    sNcu = m_SysMngr.getNcu();
                }
                catch (SlSystemManagerException ex)
                {
                    Logging.Log(TraceLevel.Error, SvcEnum.InfraStruct, 0,
                                "Get Current Active NCU failed, " + ex.Message + ", errno: " + ex.ErrorNumber);
                    throw new InfrastructureException(ex.Message, ex.ErrorNumber, ex);
                }
                Logging.StepOut(SvcEnum.InfraStruct, "Get Current Active NCU");
                return sNcu;
            }
            set
            {
                Logging.StepIn(SvcEnum.InfraStruct, "Set Active NCU");
                try
                {
                    // Assigning an NCU name always selects channel 1; SetActiveNcu already logs
                    // and wraps system manager errors.
                    SetActiveNcu(value, 1);
                }
                catch (SlSystemManagerException ex)
                {
                    Logging.Log(TraceLevel.Error, SvcEnum.InfraStruct, 0,
                                "SetActive NCU failed, " + ex.Message + ", errno: " + ex.ErrorNumber);
                    throw new InfrastructureException(ex.Message, ex.ErrorNumber, ex);
                }
                Logging.StepOut(SvcEnum.InfraStruct, "Set Active NCU");
            }
        }

        /// <summary>
        /// set active NCU addressed by hmi. Pass NULL on ncu to set hmi to local operation.
        /// </summary>
        /// <param name="ncu">NCU name or NULL for local operation</param>
        /// <param name="channel">use first channel of NCU after switching</param>
        public static void SetActiveNcu(String ncu, int channel)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "SetActiveNcu, ncu = " + ncu + ", channel = " + channel.ToString());
            try
            {
                // The name and channel are passed through unchanged, including a null name for
                // local operation.
                m_SysMngr.switchToNc(ncu, channel);
            }
            catch (SlSystemManagerException ex)
            {
                Logging.Log(TraceLevel.Error, SvcEnum.InfraStruct, 0,
                            "SetActiveNcu failed, " + ex.Message + ", errno: " + ex.ErrorNumber);
                throw new InfrastructureException(ex.Message, ex.ErrorNumber, ex);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "SetActiveNcu");
        }

        /// <summary>
        /// switch HMI to given control. Pass NULL on machinename to switch to 
        /// local operation.
        /// </summary>
        /// <param name="machineName">NCU name or NULL for local operation</param>
        /// <param name="channel">use first channel of NCU after switching</param>
        [Obsolete("SetActiveNcu")]
        public static void SwitchHmiToNc(String machineName, int channel)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "SwitchHmiToNc, machine = "
                            + machineName + ", channel = " + channel.ToString());
            try
            {
                // Forwards unchanged, so it behaves like SetActiveNcu.
                SetActiveNcu(machineName, channel);
            }
            catch (SlSystemManagerException ex)
            {
                Logging.Log(TraceLevel.Error, SvcEnum.InfraStruct, 0,
                            "SwitchHmiToNc failed, " + ex.Message + ", errno: " + ex.ErrorNumber);
                throw new InfrastructureException(ex.Message, ex.ErrorNumber, ex);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "SwitchHmiToNc");
        }


        /// <summary>
        /// returns the name of the current selected area
        /// </summary>
        public static String ActiveArea
        {
            get
            {
                Logging.StepIn(SvcEnum.InfraStruct, "GetCurrentActiveArea");

                String sArea = "";
                try
                {
                    // Returns whatever name the system manager reports; failures become
                    // InfrastructureException.
                    sArea = m_SysMngr.getSelectedArea();
                }
                catch (SlSystemManagerException ex)
                {
                    Logging.Log(TraceLevel.Error, SvcEnum.InfraStruct, 0,
                                "GetCurrentActiveArea failed, " + ex.Message + ", errno: " + ex.ErrorNumber);
                    throw new InfrastructureException(ex.Message, ex.ErrorNumber, ex);
                }

                Logging.StepOut(SvcEnum.InfraStruct, "GetCurrentActiveArea");
                return sArea;
            }
        }

        /// <summary>
        /// returns the name of the current selected area
        /// </summary>
        public static String CurrentActiveArea
        {
            get
            {
                // Same value and exceptions as ActiveArea.
                return ActiveArea;
            }
        }

        /// <summary>
        /// switch hmi to area given by name
        /// </summary>
        /// <param name="areaName">area name (e.g. AREA_DIAGNOSIS)</param>
        public static void SwitchToArea(String areaName)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "SwitchToArea, area = " + areaName);
            try
            {
                // The shorter overloads fill missing dialog and args with null and removal with
                // false, so all four reach the same wrapper call.
                m_SysMngr.switchToArea(areaName, null, null, false);
            }
            catch (SlSystemManagerException ex)
            {
                Logging.Log(TraceLevel.Error, SvcEnum.InfraStruct, 0,
                            "SwitchToArea failed, " + ex.Message + ", errno: " + ex.ErrorNumber);
                throw new InfrastructureException(ex.Message, ex.ErrorNumber, ex);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "SwitchToArea");
        }

        /// <summary>
        /// switch hmi to area given by name
        /// </summary>
        /// <param name="areaName">area name (e.g. AREA_DIAGNOSIS)</param>
        /// <param name="dialogName">dialog name (e.g. /Diag/DiagAlarmDia)</param>
        public static void SwitchToArea(String areaName, String dialogName)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "SwitchToArea, area = "
                            + areaName + ", dialog = " + dialogName);
            try
            {
                // Passes null args and no predecessor removal.
                m_SysMngr.switchToArea(areaName, dialogName, null, false);
            }
            catch (SlSystemManagerException ex)
            {
                Logging.Log(TraceLevel.Error, SvcEnum.InfraStruct, 0,
                            "SwitchToArea failed, " + ex.Message + ", errno: " + ex.ErrorNumber);
                throw new InfrastructureException(ex.Message, ex.ErrorNumber, ex);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "SwitchToArea");
        }

        /// <summary>
        /// switch hmi to area given by name
        /// </summary>
        /// <param name="areaName">area name (e.g. AREA_DIAGNOSIS)</param>
        /// <param name="dialogName">dialog name (e.g. /Diag/DiagAlarmDia)</param>
        /// <param name="args">dialog arguments</param>
        public static void SwitchToArea(String areaName, String dialogName, String args)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "SwitchToArea, area = "
                            + areaName + ", dialog = " + dialogName + ", args = " + args);
            try
            {
                // Only the removal flag is fixed here, to false.
                m_SysMngr.switchToArea(areaName, dialogName, args, false);
            }
            catch (SlSystemManagerException ex)
            {
                Logging.Log(TraceLevel.Error, SvcEnum.InfraStruct, 0,
                            "SwitchToArea failed, " + ex.Message + ", errno: " + ex.ErrorNumber);
                throw new InfrastructureException(ex.Message, ex.ErrorNumber, ex);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "SwitchToArea");
        }

        /// <summary>
        /// switch hmi to area given by name
        /// </summary>
        /// <param name="areaName">area name (e.g. AREA_DIAGNOSIS)</param>
        /// <param name="dialogName">dialog name (e.g. /Diag/DiagAlarmDia)</param>
        /// <param name="args">dialog arguments</param>
        /// <param name="bRemovePredecessor"></param>
        [Obsolete("void SwitchToArea(String areaName)")]
        public static void SwitchToArea(String areaName,
                                        String dialogName,
                                        String args,
                                        Boolean bRemovePredecessor)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "SwitchToArea, area = "
                            + areaName + ", dialog = " + dialogName + ", args = "
                            + args + ", remove = " + bRemovePredecessor.ToString());
            try
            {
                // The only overload that lets the caller choose whether the predecessor is
                // removed.
                m_SysMngr.switchToArea(areaName, dialogName, args, bRemovePredecessor);
            }
            catch (SlSystemManagerException ex)
            {
                Logging.Log(TraceLevel.Error, SvcEnum.InfraStruct, 0,
                            "SwitchToArea failed, " + ex.Message + ", errno: " + ex.ErrorNumber);
                throw new InfrastructureException(ex.Message, ex.ErrorNumber, ex);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "SwitchToArea");
        }


        /// <summary>
        /// switch hmi to given dialog
        /// </summary>
        /// <param name="dialogName"></param>
        /// <param name="args">dialog arguments</param>
        /// <param name="bRemovePredecessor"></param>
        internal static void SwitchToDialog(String dialogName,
                                                String args,
                                                Boolean bRemovePredecessor)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "SwitchToDialog, dialog = "
                            + dialogName + ", args = "
                            + args + ", remove = " + bRemovePredecessor.ToString());
            try
            {
                // Internal entry point that switches dialogs without naming an area.
                m_SysMngr.switchToDialog(dialogName, args, bRemovePredecessor);
            }
            catch (SlSystemManagerException ex)
            {
                Logging.Log(TraceLevel.Error, SvcEnum.InfraStruct, 0,
                            "SwitchToDialog failed, " + ex.Message + ", errno: " + ex.ErrorNumber);
                throw new InfrastructureException(ex.Message, ex.ErrorNumber, ex);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "SwitchToDialog");
        }

        /// <summary>
        /// Causes the Hmi to exit. 
        /// </summary>
        /// <param name="force">force the HMI to exit</param>
        public static void ShutdownHmi(Boolean force)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "ShutdownHmi");
            try
            {
                // The host process exiting afterwards is what triggers OnSlSmHmiHostExited or
                // WaitForSlSmHmiHostExits, which then reset the state here.
                m_SysMngr.shutdownHmi(force);
            }
            catch (SlSystemManagerException ex)
            {
                Logging.Log(TraceLevel.Error, SvcEnum.InfraStruct, 0,
                            "ShutdownHmi failed, " + ex.Message + ", errno: " + ex.ErrorNumber);
                throw new InfrastructureException(ex.Message, ex.ErrorNumber, ex);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "ShutdownHmi");
        }

        /// <summary>
        /// Restart hmi with current selected (last used) area
        /// </summary>          
        public static void RestartHmi()
        {
            Logging.StepIn(SvcEnum.InfraStruct, "RestartHmi");
            try
            {
                // Errors are wrapped like the other system manager calls.
                m_SysMngr.restartHmi();
            }
            catch (SlSystemManagerException ex)
            {
                Logging.Log(TraceLevel.Error, SvcEnum.InfraStruct, 0,
                            "RestartHmi failed, " + ex.Message + ", errno: " + ex.ErrorNumber);
                throw new InfrastructureException(ex.Message, ex.ErrorNumber, ex);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "RestartHmi");
        }

        /// <summary>
        /// is HMI in operation or in stop or shut down state
        /// </summary>
        /// <returns></returns>
        public static Boolean IsHmiRunning()
        {
            Logging.StepIn(SvcEnum.InfraStruct, "IsHmiRunning");

            Logging.StepOut(SvcEnum.InfraStruct, "IsHmiRunning, state = " + m_bOperateRunning.ToString());
            // Returns the cached flag set by Init and Reset rather than querying the host.
            return m_bOperateRunning;
        }

        /// <summary>
        /// Initializes the Infrastructure class.
        /// </summary>
        private static void Init()
        {
            // Only called from CheckForServices, after the host process has been found and given
            // time to start.
            Logging.StepIn(SvcEnum.InfraStruct, "   Init");

            // Clearing these callback lists drops client subscriptions from before a host restart,
            // so those clients must subscribe again; connection and operate-state callbacks are
            // kept.
            m_cbLang = null;
            m_cbRes = null;
            m_cbAccessLevel = null;
            m_cbChannelNo = null;

            // Set to null without disposing; on the exit path Reset has already disposed them
            // through UnSubscribeAll.
            m_DataLang = null;
            m_DataRes = null;
            m_DataChanNo = null;

            m_SysMngr = null;

            m_sLanguage = "";
            m_tScreenResolution.X = 0;
            m_tScreenResolution.Y = 0;
            m_nAccessLevel = AccessLevel.KEY_0;
            m_nChanNo = 0;

            // Must exist before the access probes and any client call that goes through it.
            m_SysMngr = new SlSystemManagerWrapper();

            // Notifies operate-state subscribers, which survive across restarts.
            OperateRunning = true;

            // Must run before any file fallback, since those build their path from m_sUserPath.
            SetHmiSlDirs();

            // Each probe performs one read on this thread; if it fails it requeues itself on the
            // thread pool, so Init goes on without waiting for access.
            CheckNcAccess(null);
            CheckPlcAccess(null);

            // After this, connect_state changes start further probes through
            // OnConnectStateChanged.
            SubscribeConnectionIndicators();

            Logging.StepOut(SvcEnum.InfraStruct, "   Init");
        }

        /// <summary>
        /// ShutdownHmi() will not provide a response,
        /// i.e. Sometimes you will have no Event Handler that informs 
        /// you that the HMI ist not present.
        /// The Hmi will only be killed after a fixed timeout.
        /// </summary>
        private static void Reset()
        {
            // Runs on the thread that saw the host exit, from either exit handler.
            Logging.StepIn(SvcEnum.InfraStruct, "   Reset");

            // Must run before the system manager is disposed: UnSubscribeAccesslevel waits for the
            // polling worker, which calls the system manager, to stop.
            UnSubscribeAll();

            // PLC is cleared first, so subscribers see (NCU, false) and then (false, false).
            ConnectionStatePlc = false;
            ConnectionStateNcu = false;

            // Tells operate-state subscribers the host is gone.
            OperateRunning = false;

            // Disposed and nulled so the next Init creates a fresh wrapper.
            if (m_SysMngr != null)
            {
                m_SysMngr.Dispose();
                m_SysMngr = null;
            }

            Logging.StepOut(SvcEnum.InfraStruct, "   Reset");
        }


        /// <summary>
        /// un-subscribe any registered client callback
        /// </summary>
        private static void UnSubscribeAll()
        {
            // Each step is a no-op when its subscription object is already null, so this can run
            // whatever was subscribed; the client callback lists themselves stay until Init clears
            // them.
            UnSubscribeHmiSlLanguage();
            UnSubscribeHmiSlResolution();
            UnSubscribeAccesslevel();
            UnSubscribeChannelNo();

            UnSubscribeConnectionIndicators();
        }

        /// <summary>
        /// subscribe event for language changed
        /// </summary>
        private static void SubscribeHmiSlLanguage()
        {
            Logging.StepIn(SvcEnum.InfraStruct, "   SubscribeHmiSlLanguage");
            try
            {
                // Each topic gets its own DataSvc so it can be disposed on its own.
                m_DataLang = new DataSvc();
                Item item = new Item(m_sLanguageItemName);
                // OnLanguageChanged receives every change of the item.
                m_DataLang.Subscribe(new ItemChanged(OnLanguageChanged), item);
            }
            catch (DataSvcException ex)
            {
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 
                            101, "   Exception = " + ex.Message + " - ErrorNo = " + ex.ErrorNumber);
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 101, "   Cannot subscribe cap internal \"language\" var!");
                // The error reaches the client that called SubscribeLanguageChanged, whose
                // callback is already in m_cbLang at that point.
                throw new InfrastructureException("SubscribeHmiSlLanguage failed !", ex.ErrorNumber, ex);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "   SubscribeHmiSlLanguage");
        }

        /// <summary>
        /// un-subscribe event for language changed
        /// </summary>
        private static void UnSubscribeHmiSlLanguage()
        {
            Logging.StepIn(SvcEnum.InfraStruct, "   UnSubscribeHmiSlLanguage");
            try
            {
                // The null check makes repeated calls a no-op.
                if (m_DataLang != null)
                {
                    // Delegates for the same static method compare equal, so a new instance
                    // identifies the handler passed to Subscribe.
                    m_DataLang.UnSubscribe(new ItemChanged(OnLanguageChanged));
                    m_DataLang.Dispose();
                    m_DataLang = null;
                }
            }
            catch (DataSvcException ex)
            {
                // Errors are only logged, so Reset and the unsubscribe methods continue.
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 
                            101, "   UnSubscribeHmiSlLanguage() Exception = " + ex.Message + " - ErrorNo = " + ex.ErrorNumber);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "   UnSubscribeHmiSlLanguage");
        }

        /// <summary>
        /// subscribe event for screen resolution changed
        /// </summary>
        private static void SubscribeHmiSlResolution()
        {
            Logging.StepIn(SvcEnum.InfraStruct, "   SubscribeHmiSlResolution");
            try
            {
                // Own DataSvc for resolution, disposed by UnSubscribeHmiSlResolution.
                m_DataRes = new DataSvc();
                Item item = new Item(m_sResolutionItemName);
                // OnResolutionChanged parses each new value into X and Y.
                m_DataRes.Subscribe(new ItemChanged(OnResolutionChanged), item);
            }
            catch (DataSvcException ex)
            {
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 
                            101, "   Exception = " + ex.Message + " - ErrorNo = " + ex.ErrorNumber);
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 101, "   Cannot subscribe cap internal \"resolution\" var!");
                // Propagates to the client calling SubscribeResolutionChanged.
                throw new InfrastructureException("SubscribeHmiSlResolution failed !", ex.ErrorNumber, ex);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "   SubscribeHmiSlResolution");
        }

        /// <summary>
        /// un-subscribe event for screen resolution changed
        /// </summary>
        private static void UnSubscribeHmiSlResolution()
        {
            Logging.StepIn(SvcEnum.InfraStruct, "   UnSubscribeHmiSlResolution");
            try
            {
                // No-op when nothing is subscribed.
                if (m_DataRes != null)
                {
                    // A fresh delegate for the same method matches the subscribed handler.
                    m_DataRes.UnSubscribe(new ItemChanged(OnResolutionChanged));
                    m_DataRes.Dispose();
                    m_DataRes = null;
                }
            }
            catch (DataSvcException ex)
            {
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 
                            101, "   UnSubscribeHmiSlResolution() Exception = " + ex.Message + " - ErrorNo = " + ex.ErrorNumber);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "   UnSubscribeHmiSlResolution");
        }
        


        /// <summary>
        /// subscribe event for access level changed
        /// </summary>
        private static void SubscribeAccesslevel()
        {
            Logging.StepIn(SvcEnum.InfraStruct, "   SubscribeAccesslevel");

            try
            {
                // The access level is polled through the system manager instead of being watched
                // as a data item.
                m_BackWorkerAccessLevel = new BackgroundWorker();
                // Needed for the CancelAsync call in UnSubscribeAccesslevel to set
                // CancellationPending.
                m_BackWorkerAccessLevel.WorkerSupportsCancellation = true;
                m_BackWorkerAccessLevel.DoWork += new DoWorkEventHandler(AccessLevelWorker_DoWork);
                // Reset before RunWorkerAsync, so a waiter cannot pass the event before this
                // worker has finished.
                m_evAccessLevelDone.Reset();
                // DoWork runs on a thread-pool thread; this method returns at once.
                m_BackWorkerAccessLevel.RunWorkerAsync();
            }
            catch (DataSvcException ex)
            {
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct,
                            110, "   Exception = " + ex.Message + " - ErrorNo = " + ex.ErrorNumber);
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 110, "   Cannot subscribe accesslevel !");
                throw new InfrastructureException("SubscribeAccesslevel failed !", ex.ErrorNumber, ex);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "   SubscribeAccesslevel");
        }


        /// <summary>
        /// runs the accesslevel observer and signals when it has returned
        /// </summary>
        private static void AccessLevelWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The wrapper exists so the finally block sets the event even if the loop throws,
                // keeping UnSubscribeAccesslevel from waiting forever.
                m_BackWorkerAccessLevel_DoWork(sender, e);
            }
            finally
            {
                m_evAccessLevelDone.Set();
            }
        }

        /// <summary>
        /// observe changes of the accesslevel
        /// </summary>
        private static void m_BackWorkerAccessLevel_DoWork(object sender, DoWorkEventArgs e)
        {
            Logging.Log(TraceLevel.Info, SvcEnum.InfraStruct, 0, " Enter while loop. Reading accesslevel ...");
            AccessLevel nAL_local, nAL;
            lock (m_oAccessLevelLock)
            {
                // Seeds the cache with AccessLevel.SIEMENS; if the first poll returns, for
                // example, KEY_3, it differs, so the cache becomes KEY_3 and callbacks get KEY_3,
                // while if it returns SIEMENS no callback fires.
                m_nAccessLevel = AccessLevel.SIEMENS;
                nAL_local = m_nAccessLevel;
            }
            // Cancellation is checked once per iteration, so a stop request takes up to one sleep
            // plus one getAccessLevel call.
            while (!m_BackWorkerAccessLevel.CancellationPending)
            {
                // The system manager call is made outside the lock.
                nAL = (AccessLevel)m_SysMngr.getAccessLevel();
                if (nAL != nAL_local)
                {
                    // Only the cache update is locked; callbacks are invoked after the lock is
                    // released.
                    lock (m_oAccessLevelLock)
                    {
                        m_nAccessLevel = nAL;
                        nAL_local = nAL;
                    }
                    Logging.Log(TraceLevel.Info, SvcEnum.InfraStruct, 0, "  New accesslevel = " + nAL_local.ToString() + " ...");

                    // Callbacks run on the worker thread, not on the subscriber's thread.
                    if (m_cbAccessLevel != null)
                    {
                        m_cbAccessLevel.Invoke(nAL_local);
                        Logging.Log(TraceLevel.Info, SvcEnum.InfraStruct, 0, "  ... reported to infrastructure clients.");
                    }
                }
                // Poll interval of 100 ms; a level that changes and changes back within one
                // interval is not seen.
                Thread.Sleep(100);
            }
            Logging.Log(TraceLevel.Info, SvcEnum.InfraStruct, 0, " Leave while loop. Reading accesslevel.");
        }


        /// <summary>
        /// un-subscribe event for access level changed
        /// </summary>
        private static void UnSubscribeAccesslevel()
        {
            Logging.StepIn(SvcEnum.InfraStruct, "   UnSubscribeAccesslevel");
            try
            {
                // Null means no worker is running, so there is nothing to stop.
                if (m_BackWorkerAccessLevel != null)
                {
                    // Only requests the stop; the loop ends at its next check.
                    m_BackWorkerAccessLevel.CancelAsync();
                    // Blocks until the DoWork wrapper sets the event, so the worker is disposed
                    // only after its loop has exited.
                    m_evAccessLevelDone.WaitOne();

                    m_BackWorkerAccessLevel.Dispose();
                    // Null lets the next subscribe start a new worker and makes the AccessLevel
                    // getter query directly again.
                    m_BackWorkerAccessLevel = null;
                    Logging.Log(TraceLevel.Info, SvcEnum.InfraStruct, 0, "  ... m_BackWorkerAccessLevel destroyed.");
                }
            }
            catch (DataSvcException ex)
            {
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 
                            101, "   UnSubscribeAccesslevel() Exception = " + ex.Message + " - ErrorNo = " + ex.ErrorNumber);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "   UnSubscribeAccesslevel");
        }

        /// <summary>
        /// subscribe event for channel no. changed
        /// </summary>
        private static void SubscribeChannelNo()
        {
            Logging.StepIn(SvcEnum.InfraStruct, "   SubscribeChannelNo");
            try
            {
                // Own DataSvc for the channel item, disposed by UnSubscribeChannelNo.
                m_DataChanNo = new DataSvc();
                Item item = new Item(m_sChannelNoItemName);
                // OnChannelNoChanged converts and reports each new value.
                m_DataChanNo.Subscribe(new ItemChanged(OnChannelNoChanged), item);
            }
            catch (DataSvcException ex)
            {
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct,
                            110, "   Exception = " + ex.Message + " - ErrorNo = " + ex.ErrorNumber);
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 110, "   Cannot subscribe channel number !");
                // Propagates to the client calling SubscribeChannelNoChanged.
                throw new InfrastructureException("SubscribeChannelNo failed !", ex.ErrorNumber, ex);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "   SubscribeChannelNo");
        }

        /// <summary>
        /// un-subscribe event for channel no. changed  
        /// </summary>
        private static void UnSubscribeChannelNo()
        {
            Logging.StepIn(SvcEnum.InfraStruct, "   UnSubscribeChannelNo");
            try
            {
                // No-op when nothing is subscribed.
                if (m_DataChanNo != null)
                {
                    m_DataChanNo.UnSubscribe(new ItemChanged(OnChannelNoChanged));
                    m_DataChanNo.Dispose();
                    m_DataChanNo = null;
                }
            }
            catch (DataSvcException ex)
            {
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 
                            101, "   UnSubscribeChannelNo() Exception = " + ex.Message + " - ErrorNo = " + ex.ErrorNumber);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "   UnSubscribeChannelNo");
        }


        /// <summary>
        /// Called if the language changes
        /// </summary>
        private static void OnLanguageChanged(System.Guid guid, Item item, DataSvcStatus status)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "OnLanguageChanged");

            try
            {
                // If the value is not a string the cast throws, the cache keeps its previous
                // language, and clients are still called with that value.
                m_sLanguage = (String)item.Value;
            }
            catch (Exception ex)
            {
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 102, "   Exception = " + ex.Message);
            }

            // Callbacks run synchronously on the data service's notification thread.
            if (m_cbLang != null)
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   call clients ... ");
                m_cbLang.Invoke(m_sLanguage);
            }

            Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   current language = " + m_sLanguage);
            Logging.StepOut(SvcEnum.InfraStruct, "OnLanguageChanged");
        }

        /// <summary>
        /// Called if the screen resolution changes
        /// </summary>
        private static void OnResolutionChanged(System.Guid guid, Item item, DataSvcStatus status)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "OnResolutionChanged");

            try
            {
                // For example "1024x768" passes through GetResolution as X = 1024, Y = 768; a
                // failed cast keeps the old resolution, which is still reported.
                string sResolution = (String)item.Value;
                m_tScreenResolution = GetResolution(sResolution);
            }
            catch (Exception ex)
            {
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 103, "   Exception = " + ex.Message);
            }

            // Clients are called even when parsing failed, with whatever the cache holds.
            if (m_cbRes != null)
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   call clients ... ");
                m_cbRes.Invoke(m_tScreenResolution);
            }

            Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 
                        0, "   current resolution X = " + m_tScreenResolution.X.ToString() + ", Y = " + m_tScreenResolution.Y.ToString());
            Logging.StepOut(SvcEnum.InfraStruct, "OnResolutionChanged");
        }

        /// <summary>
        /// Called if the active channel number changes
        /// </summary>
        private static void OnChannelNoChanged(System.Guid guid, Item item, DataSvcStatus status)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "OnChannelNoChanged");

            try
            {
                // Convert.ToInt32 accepts numeric types and numeric strings; on failure the
                // previous number stays and is still reported to clients.
                m_nChanNo = Convert.ToInt32(item.Value);
            }
            catch (Exception ex)
            {
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 105, "   Exception = " + ex.Message);
            }

            if (m_cbChannelNo != null)
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   call clients ... ");
                m_cbChannelNo.Invoke(m_nChanNo);
            }

            Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   current channel no. = " + m_nChanNo.ToString());
            Logging.StepOut(SvcEnum.InfraStruct, "OnChannelNoChanged");
        }


        /// <summary>
        ///  returns the y- and x-resolution
        /// </summary>
        private static ScreenResolution ReadResolution()
        {
            Logging.StepIn(SvcEnum.InfraStruct, "ReadResolution");
            // Starts empty, so any read failure leads to the ini file fallback below.
            String sResolution = "";
            try
            {
                // A separate DataSvc for each one-shot read, not the subscription's.
                DataSvc dataSvc = new DataSvc();
                Item item = new Item(m_sResolutionItemName);
                dataSvc.Read(item);
                sResolution = (string)item.Value;
            }
            catch (DataSvcException ex)
            {
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 
                            100, "   Exception = " + ex.Message + " - ErrorNo = " + ex.ErrorNumber);
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 100, "   Cannot read cap internal \"resolution\" var!");
            }
            catch (Exception ex)
            {
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 0, "   Exception = " + ex.Message);
            }

            // An empty result, from failure or from an empty item, uses the ini file; if that is
            // also missing, GetResolution("") fails to convert and returns 0x0.
            if (sResolution.Length == 0)
            {
                sResolution = ReadResolutionFromFile();
            }

            ScreenResolution screenRes = GetResolution(sResolution);

            Logging.StepOut(SvcEnum.InfraStruct, "ReadResolution");
            return screenRes;
        }

        /// <summary>
        /// Reads DisplayResolution from the Global section of the ini file in the user directory,
        /// returning an empty string when the file does not exist.
        /// </summary>
        private static String ReadResolutionFromFile()
        {
            Logging.StepIn(SvcEnum.InfraStruct, "ReadResolutionFromFile()");

            String sRes = "";
            // If SetHmiSlDirs found no directory, m_sUserPath is empty and the bare file name is
            // resolved against the process's current directory.
            String sFile = m_sUserPath + m_sSlResourceServiceIniFilename;

            if (File.Exists(sFile))
            {
                StringBuilder sbRes = new StringBuilder();
                // A file that exists but lacks the key yields the default "640x480", since
                // GetPrivateProfileString copies the default and returns its length.
                if (GetPrivateProfileString("Global", "DisplayResolution", "640x480", sbRes, sbRes.Capacity, sFile) != 0)
                {
                    sRes = sbRes.ToString();
                    Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   res = " + sRes);
                }
            }

            Logging.StepOut(SvcEnum.InfraStruct, "ReadResolutionFromFile()");
            return sRes;
        }

        /// <summary>
        /// Writes the screen resolution
        /// </summary>
        private static void WriteResolution(ScreenResolution res)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "WriteResolution");
            try
            {
                DataSvc dataSvc = new DataSvc();
                Item item = new Item(m_sResolutionItemName);
                // Joined with a lowercase x, the separator GetResolution tries first: {800, 600}
                // becomes "800x600".
                item.Value = res.X.ToString() + "x" + res.Y.ToString();
                dataSvc.Write(item);
            }
            catch (DataSvcException ex)
            {
                // Write failures are only logged, so the CurrentResolution setter reads back the
                // unchanged value.
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 
                            100, "   Exception = " + ex.Message + " - ErrorNo = " + ex.ErrorNumber);
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 100, "   Cannot write cap internal \"resolution\" var!");

            }

            Logging.StepOut(SvcEnum.InfraStruct, "WriteResolution");
        }

        /// <summary>
        /// extracts the y- and x-values of a Resolution-String,
        /// originating from Hmi.Resolution 
        /// </summary>
        /// <param name="resolution">includes Hmi.Resolution</param>
        private static ScreenResolution GetResolution(string resolution)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "GetResolution - input = " + resolution);
            // The 0 defaults remain for any part that fails to parse.
            ScreenResolution sr = new ScreenResolution();
            sr.X = 0;
            sr.Y = 0;

            try
            {
                string[] rawString;
                // Lowercase separator first: "1280x1024" splits into "1280" and "1024".
                rawString = resolution.Split('x');
                // Any string with at least one lowercase x takes the first two parts, so "1x2x3"
                // gives X = 1, Y = 2.
                if (rawString.Length > 1)
                {
                    // X is set before Y is converted, so "1280xabc" leaves X = 1280 and Y = 0
                    // after the caught FormatException.
                    sr.X = Convert.ToInt32(rawString[0]);
                    sr.Y = Convert.ToInt32(rawString[1]);
                }
                else
                {
                    // Uppercase fallback: "1280X1024" gives 1280 and 1024; a string with neither
                    // separator has one part, so the conversion or the index access throws and is
                    // caught below.
                    rawString = resolution.Split('X');
                    sr.X = Convert.ToInt32(rawString[0]);
                    sr.Y = Convert.ToInt32(rawString[1]);
                }

            }
            catch (Exception ex)
            {
                // Any parse error, including an empty or null input, is logged and the partly
                // filled result is returned instead of throwing.
                Logging.Log(TraceLevel.Error, SvcEnum.InfraStruct, 
                    105, "   Exception while converting Resolution-String. Exception = " + ex.Message);
            }
            Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 
                            0, "   resolution X = " + sr.X.ToString() + ", Y = " + sr.Y.ToString());

            Logging.StepOut(SvcEnum.InfraStruct, "GetResolution");

            return sr;
        }


        /// <summary>
        /// return the current language
        /// </summary>
        private static String ReadCurrentLanguage()
        {
            Logging.StepIn(SvcEnum.InfraStruct, "ReadCurrentLanguage()");

            // Starts empty, so a failed read falls back to the ini file.
            String sLanguage = "";
            try
            {
                DataSvc dataSvc = new DataSvc();
                Item item = new Item(m_sLanguageItemName);
                dataSvc.Read(item);
                // ToString rather than a cast, so a non-string value still yields text.
                sLanguage = item.Value.ToString();
            }
            catch (DataSvcException ex)
            {
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 
                            100, "   Exception = " + ex.Message + " - ErrorNo = " + ex.ErrorNumber);
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 100, "   Cannot read cap internal \"language\" var!");
            }
            catch (Exception ex)
            {
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 0, "   Exception = " + ex.Message);
            }

            // Empty from failure or from an empty item triggers the file read, which itself
            // returns empty if the file is missing.
            if (sLanguage.Length == 0)
            {
                sLanguage = ReadCurrentLanguageFromFile();
            }

            Logging.StepOut(SvcEnum.InfraStruct, "ReadCurrentLanguage()");
            return sLanguage;
        }

        /// <summary>
        /// Reads Language from the Global section of the ini file in the user directory, or returns
        /// an empty string when the file does not exist.
        /// </summary>
        private static String ReadCurrentLanguageFromFile()
        {
            Logging.StepIn(SvcEnum.InfraStruct, "ReadCurrentLanguageFromFile()");

            String sLang = "";
            String sFile = m_sUserPath + m_sSlResourceServiceIniFilename;

            if (File.Exists(sFile))
            {
                StringBuilder sbLang = new StringBuilder();
                // An existing file without the key yields the default "eng".
                if (GetPrivateProfileString("Global", "Language", "eng", sbLang, sbLang.Capacity, sFile) != 0)
                {
                    sLang = sbLang.ToString();
                    Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   language = " + sLang);
                }
            }

            Logging.StepOut(SvcEnum.InfraStruct, "ReadCurrentLanguageFromFile()");
            return sLang;
        }

        /// <summary>
        /// changes the current language on cap for next start und asynchronous
        /// on each client attached to it
        /// </summary>
        private static void WriteNewLanguage(String language)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "WriteNewLanguage()");
            try
            {
                DataSvc dataSvc = new DataSvc();
                // The item is built with both path and value, so the write sends the new language
                // directly.
                Item item = new Item(m_sLanguageItemName, language);
                dataSvc.Write(item);
            }
            catch (DataSvcException ex)
            {
                // Failures are only logged; the CurrentLanguage setter then reads back the old
                // value.
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 
                            100, "   Exception = " + ex.Message + " - ErrorNo = " + ex.ErrorNumber);
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 100, "   Cannot write cap internal \"language\" var!");
            }
            Logging.StepOut(SvcEnum.InfraStruct, "WriteNewLanguage()");
        }

        /// <summary>
        /// Checks candidate installation roots in a fixed order and keeps the first match, except
        /// within the drive scan at the end.
        /// </summary>
        private static void SetHmiSlDirs()
        {
            // Layout where all four configuration directories lie under one root.
            if (Directory.Exists("F:/hmisl"))
            {
                m_sHmiSl = "F:/hmisl";
                m_sSiemensPath = m_sHmiSl + "/siemens/elsavel/hmi/cfg/";
                m_sAddonPath = m_sHmiSl + "/addon/elsavel/hmi/cfg/";
                m_sOemPath = m_sHmiSl + "/oem/elsavel/hmi/cfg/";
                m_sUserPath = m_sHmiSl + "/user/elsavel/hmi/cfg/";
            }
            else if (Directory.Exists("c:/Program Files (x86)/Siemens/MotionControl"))
            {
                m_sHmiSl = "C:/Program Files (x86)/Siemens/MotionControl";
                m_sSiemensPath = m_sHmiSl + "/siemens/elsavel/hmi/cfg/";
                String sAppDataPath = "C:/ProgramData/Siemens/MotionControl";
                m_sAddonPath = sAppDataPath + "/addon/elsavel/hmi/cfg/";
                m_sOemPath = sAppDataPath + "/oem/elsavel/hmi/cfg/";
                m_sUserPath = sAppDataPath + "/user/elsavel/hmi/cfg/";
            }
            else
            {
                Boolean bFallback = false;
                // Registry.GetValue returns null when the key is missing and the given default ""
                // when only the value is missing; the check below treats both as not found.
                String sTemp = (String)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Siemens\ELSAVEL\HMI sl", "AppPath", "");
                if (sTemp != null && sTemp.Length > 0)
                {
                    m_sHmiSl = sTemp;
                    m_sSiemensPath = m_sHmiSl + "/siemens/elsavel/hmi/cfg/";

                    // Read without a check; if AppDataPath is absent the empty default makes the
                    // three paths start at /addon, /oem and /user.
                    String sAppDataPath = (String)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Siemens\ELSAVEL\HMI sl", "AppDataPath", "");
                    m_sAddonPath = sAppDataPath + "/addon/elsavel/hmi/cfg/";
                    m_sOemPath = sAppDataPath + "/oem/elsavel/hmi/cfg/";
                    m_sUserPath = sAppDataPath + "/user/elsavel/hmi/cfg/";
                    bFallback = true;
                }
                if (!bFallback)
                {
                    // Scans every drive with no break, so the last drive holding a hmisl folder
                    // wins: with C:\hmisl and E:\hmisl both present, the E: paths remain.
                    DriveInfo[] aDrives = DriveInfo.GetDrives();
                    foreach (DriveInfo drive in aDrives)
                    {
                        // DriveInfo.Name ends with a backslash, such as "C:\", so appending
                        // "hmisl" gives "C:\hmisl".
                        if (Directory.Exists(drive.Name + "hmisl"))
                        {
                            m_sHmiSl = drive.Name + "hmisl";
                            m_sSiemensPath = m_sHmiSl + "/siemens/elsavel/hmi/cfg/";
                            m_sAddonPath = m_sHmiSl + "/addon/elsavel/hmi/cfg/";
                            m_sOemPath = m_sHmiSl + "/oem/elsavel/hmi/cfg/";
                            m_sUserPath = m_sHmiSl + "/user/elsavel/hmi/cfg/";
                        }
                    }
                }
            }

            // If no candidate matched, every path is still empty and is logged as such.
            Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   hmisl-path = " + m_sHmiSl);
            Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   siemens = " + m_sSiemensPath);
            Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   addon = " + m_sAddonPath);
            Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   oem = " + m_sOemPath);
            Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   user = " + m_sUserPath);
        }


        /// <summary>
        /// Subscribes the nc and plc connect_state items with OnConnectStateChanged as the shared
        /// handler, which tells them apart by item path.
        /// </summary>
        private static void SubscribeConnectionIndicators()
        {
            Logging.StepIn(SvcEnum.InfraStruct, "SubscribeConnectionIndicators");
            // Each indicator gets its own wrapper so the two can be unsubscribed and disposed
            // separately.
            m_oNcConnectionState = new DataSvcWrapper("");
            m_oPlcConnectionState = new DataSvcWrapper("");
            DataSvcItem itemNc = new DataSvcItem("/nc/connect_state", "", null);
            DataSvcItem itemPlc = new DataSvcItem("/plc/connect_state", "", null);
            // The two subscriptions use identical parameters; only the item differs.
            m_oNcConnectionState.Subscribe(ref itemNc, OnConnectStateChanged, 50, 0, 20000, 0, false);
            m_oPlcConnectionState.Subscribe(ref itemPlc, OnConnectStateChanged, 50, 0, 20000, 0, false);
            Logging.StepOut(SvcEnum.InfraStruct, "SubscribeConnectionIndicators");
        }

        /// <summary>
        /// Releases both connect_state subscriptions; each is checked for null, so this is a no-op
        /// when Init never ran.
        /// </summary>
        private static void UnSubscribeConnectionIndicators()
        {
            Logging.StepIn(SvcEnum.InfraStruct, "UnSubscribeConnectionIndicators");
            if (m_oNcConnectionState != null)
            {
                m_oNcConnectionState.Unsubscribe();
                m_oNcConnectionState.Dispose();
                m_oNcConnectionState = null;
                }
            if (m_oPlcConnectionState != null)
            {
                m_oPlcConnectionState.Unsubscribe();
                m_oPlcConnectionState.Dispose();
                m_oPlcConnectionState = null;
            }
            Logging.StepOut(SvcEnum.InfraStruct, "UnSubscribeConnectionIndicators");
        }

        /// <summary>
        /// Turns connect_state notifications into connection flags: a connected state starts an
        /// access probe and any other state clears the flag.
        /// </summary>
        private static void OnConnectStateChanged(System.ValueType guid, DataSvcItem item, DataSvcStatusWrapper status)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "OnConnectStateChanged");
            try
            {
                // Dispatch by path prefix; "/nc/connect_state" matches here and the PLC item is
                // checked next.
                if (item.Path.StartsWith(@"/nc"))
                {
                    Int32 i32State = Convert.ToInt32(item.Value);
                    Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   NCU state = " + i32State.ToString());

                    // The flag is not set here; the probe runs on the thread pool so this handler
                    // returns at once, and the flag becomes true only if the probe read succeeds.
                    if (i32State == STATE_CONNECTED)
                    {
                        // check for real data access (might be not the case after wakeup PN900 )
                        ThreadPool.QueueUserWorkItem(new WaitCallback(CheckNcAccess));
                    }
                    else
                    {
                        // Cleared only when it was set, so a run of non-connected states notifies
                        // subscribers once.
                        if (ConnectionStateNcu)
                        {
                            ConnectionStateNcu = false;
                        }
                    }
                }
                else if (item.Path.StartsWith(@"/plc"))
                {
                    Int32 i32State = Convert.ToInt32(item.Value);
                    Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   PLC state = " + i32State.ToString());

                    if (i32State == STATE_CONNECTED)
                    {
                        // check for real data access (might be not the case after wakeup PN900 )
                        ThreadPool.QueueUserWorkItem(new WaitCallback(CheckPlcAccess));
                    }
                    else
                    {
                        // Same guard for the PLC flag.
                        if (ConnectionStatePlc)
                        {
                            ConnectionStatePlc = false;
                        }
                    }
                }
                else
                {
                    Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 0, "  OnConnectStateChanged invalid item reported = " + item.Path);
                }
            }
            catch (Exception ex)
            {
                // Conversion or callback exceptions are logged here so they do not escape into the
                // data service's notification thread.
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 106, "   OnConnectStateChanged-Exception = " + ex.Message);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "OnConnectStateChanged");
        }

        /// <summary>
        /// Probes NC access by reading /bag/state/opmode; on success it marks the NCU connected,
        /// otherwise it queues another attempt.
        /// </summary>
        private static void CheckNcAccess(object state)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "CheckNcAccess");
            try
            {
                DataSvcWrapper oConnectionState = new DataSvcWrapper(@"");
                DataSvcItem itemNc = new DataSvcItem(@"/bag/state/opmode", "", null);
                DataSvcStatusWrapper Status = new DataSvcStatusWrapper();

                oConnectionState.Read(ref itemNc, 10000, 0, true, ref Status, false);
                // Needs both a clean status and a value of 0 or more: a value of 2 sets the flag,
                // a value of -1 counts as no access and leads to a retry.
                if (Status.ErrorNo == 0 && Convert.ToInt32(itemNc.Value) > -1)
                {
                    // Set on every success, so subscribers are notified again even if the flag was
                    // already true.
                    ConnectionStateNcu = true;
                    Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 
                                0, "   access to " + itemNc.Path + " = " + itemNc.Value.ToString());
                }
                else
                {
                    Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 0, "   No access to " + itemNc.Path);
                    // A 1 ms pause and then a new thread-pool attempt; there is no retry limit, so
                    // probing continues until a read succeeds.
                    Thread.Sleep(1);
                    ThreadPool.QueueUserWorkItem(new WaitCallback(CheckNcAccess));
                }
                // Disposed after either branch; the requeued attempt creates its own wrapper.
                oConnectionState.Dispose();
                oConnectionState = null;
            }
            catch (Exception ex)
            {
                // An exception ends the probe chain, because this path does not requeue.
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 107, "   CheckNcAccess-Exception = " + ex.Message);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "CheckNcAccess");
        }

        /// <summary>
        /// Probes PLC access by reading /Plc/EB0; only the read status decides, the value itself is
        /// not checked.
        /// </summary>
        private static void CheckPlcAccess(object state)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "CheckPlcAccess");
            try
            {
                DataSvcWrapper oConnectionState = new DataSvcWrapper(@"");
                DataSvcItem itemPlc = new DataSvcItem(@"/Plc/EB0", "", null);
                DataSvcStatusWrapper Status = new DataSvcStatusWrapper();

                oConnectionState.Read(ref itemPlc, 10000, 0, true, ref Status, false);
                // Any value counts as long as the status reports no error.
                if (Status.ErrorNo == 0)
                {
                    ConnectionStatePlc = true;
                    Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 
                                0, "   access to " + itemPlc.Path + " = " + itemPlc.Value.ToString());
                }
                else
                {
                    Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 0, "   No access to " + itemPlc.Path);
                    Thread.Sleep(1);
                    // Retries every 1 ms or so with no limit until a read succeeds.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(CheckPlcAccess));
                }
                oConnectionState.Dispose();
                oConnectionState = null;
            }
            catch (Exception ex)
            {
                // As with the NC probe, an exception stops further retries.
                Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 107, "   CheckPlcAccess-Exception = " + ex.Message);
            }
            Logging.StepOut(SvcEnum.InfraStruct, "CheckPlcAccess");
        }

        /// <summary>
        /// Looks for the host process; if found it hooks the process exit, waits until the process
        /// is at least 4 s old and runs Init, otherwise it sleeps 1 s and requeues itself.
        /// </summary>
        private static void CheckForServices(Object state)
        {
            // Null from a thread-pool call becomes false, which only silences the "checking" log
            // lines.
            Boolean bChecking = Convert.ToBoolean(state);
            if (bChecking)
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   check for services ...");
            }
            // GetProcessesByName takes the name without the .exe extension.
            Process[] procSlSmHmiHost = Process.GetProcessesByName("slsmhmihost");
            if (procSlSmHmiHost.Length > 0)
            {
                // If several instances run, only the first returned is watched.
                m_procSlSmHmiHost = procSlSmHmiHost[0];
                Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   ... slsmhmihost.exe running.");
                try
                {
                    // Exited is raised only when EnableRaisingEvents is true; if setting it fails,
                    // a thread-pool thread blocks in WaitForExit instead.
                    m_procSlSmHmiHost.EnableRaisingEvents = true;
                    m_procSlSmHmiHost.Exited += new EventHandler(OnSlSmHmiHostExited);
                }
                catch (Exception ex)
                {
                    Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 0, "   exception = " + ex.Message);
                    Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 0, "   Can not set \"EnableRaisingEvents = true\" for slsmhmihost.exe. Use Process.WaitForExit()");
                    ThreadPool.QueueUserWorkItem(new WaitCallback(WaitForSlSmHmiHostExits));
                }
                // make sure that vertical soft keys are populated correctly (e.g. Operate Set first operation area results in an empty vert.softkey the first time)
                // Wait function until hmihost ramps up and starts the Service Dispatcher.
                // Unfortunately, the only way to do so is based on time.
                Int32 i32WaitTime = 4000;
                try
                {
                    Boolean bLog = true;
                    // StartTime can throw, for example when access to the process is denied, which
                    // leads to the fixed wait in the catch.
                    Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   m_procSlSmHmiHost.StartTime = " + m_procSlSmHmiHost.StartTime.ToString());
                    // A host started 1.5 s ago keeps this loop sleeping in 100 ms steps for about
                    // 2.5 s more; a host older than 4 s skips it.
                    while (m_procSlSmHmiHost.StartTime.AddMilliseconds(i32WaitTime) > DateTime.Now)
                    {
                        if (bLog)
                        {
                            bLog = false;
                            Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   slsmhmihost.exe just started, " +
                                "give time to ramp up ...");
                        }
                        Thread.Sleep(100); //let service dispatcher start
                    }
                }
                catch (Exception ex)
                {
                    Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 0, "   exception = " + ex.Message);
                    Logging.Log(TraceLevel.Warning, SvcEnum.InfraStruct, 0, "   Can not read \"StartTime\" for slsmhmihost.exe. Use wait loop ...");
                    // Without a start time the full 4 s are waited every time.
                    Thread.Sleep(i32WaitTime);
                }
                // Init runs on whichever thread got here: the type initializer, a thread-pool
                // retry, or an exit handler.
                Init();
                Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   ... services available.");
            }
            else
            {
                if (bChecking)
                {
                    Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   no services available, continue checking for services ...");
                }
                // The thread pauses 1 s and the next attempt is a new thread-pool item, so the
                // type initializer returns after the first miss; members used meanwhile see
                // m_SysMngr as null and every flag false.
                Thread.Sleep(1000);
                ThreadPool.QueueUserWorkItem(new WaitCallback(CheckForServices));
            }
        }

        /// <summary>
        /// Fallback exit watcher for when Exited cannot be enabled; it blocks a thread-pool thread
        /// for the host's lifetime.
        /// </summary>
        private static void WaitForSlSmHmiHostExits(Object state)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "WaitForSlSmHmiHostExits");
            Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   waiting for slsmhmihost.exe exits ...");
            // Blocks until the watched host process ends.
            m_procSlSmHmiHost.WaitForExit();
            Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   ... continue WaitForSlSmHmiHostExits()");
            // Reset runs before waiting for the process to vanish from the process list.
            Reset();
            // Spins with 1 ms sleeps until ProcessDisappeared reports that the first process of
            // that name is no longer the exited one.
            while (!ProcessDisappeared("slsmhmihost", m_procSlSmHmiHost))
            { Thread.Sleep(1); };
            m_procSlSmHmiHost = null;
            Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   ... slsmhmihost.exe exited.");
            // Starts the search again with logging on; when a host is found, Init runs on this
            // same thread.
            CheckForServices(true);
            Logging.StepOut(SvcEnum.InfraStruct,"WaitForSlSmHmiHostExits\r\n");
        }

        /// <summary>
        /// Handler for the Exited event: resets the state, waits for the process to vanish, then
        /// looks for a new host.
        /// </summary>
        private static void OnSlSmHmiHostExited(Object o, EventArgs args)
        {
            Logging.StepIn(SvcEnum.InfraStruct, "OnSlSmHmiHostExited");
            Reset();
            // A new delegate for the same method matches the attached one, so the handler is
            // removed from the exited process.
            m_procSlSmHmiHost.Exited -= new EventHandler(OnSlSmHmiHostExited);
            // Same wait as in WaitForSlSmHmiHostExits, so a new search never picks up the exited
            // instance.
            while (!ProcessDisappeared("slsmhmihost", m_procSlSmHmiHost))
            { Thread.Sleep(1); };
            m_procSlSmHmiHost = null;
            Logging.Log(TraceLevel.Verbose, SvcEnum.InfraStruct, 0, "   ... slsmhmihost.exe exited.");
            // Runs the search, and possibly Init, on the thread that raised Exited.
            CheckForServices(true);
            Logging.StepOut(SvcEnum.InfraStruct, "OnSlSmHmiHostExited\r\n");
        }

        /// <summary>
        /// Returns false only when the first process with the given name has the given process's
        /// id; with none running it returns true, and a first match with a different id also
        /// returns true.
        /// </summary>
        private static Boolean ProcessDisappeared(String procName, Process proc)
        {
            Boolean bOk = true;
            Process[] aProcs = Process.GetProcessesByName(procName);
            if (aProcs.Length > 0)
            {
                if (aProcs[0].Id == proc.Id)
                {
                    bOk = false;
                }
            }
            return bOk;
        }

    }
}
