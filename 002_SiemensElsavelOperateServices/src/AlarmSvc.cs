/*
 * Bridges alarm data from TelriVio wrapper objects to client callbacks, turning each SlAlarm
 * record into an Alarm. Change notifications from the wrappers never call clients directly:
 * OnNewAlarmlist and OnNewEventList only arm a timer, and the timer callbacks ReadAlarms and
 * ReadEventList fetch the whole current list and invoke subscribers, so bursts of notifications
 * merge into one read. Batches of new events take another path: OnNewEvents converts them into a
 * 20-slot ring buffer under a lock, and a BackgroundWorker waits on that lock with Monitor and
 * passes each batch to the subscribers. The constructors connect the alarm wrapper and read the
 * source table once; the event-list wrapper is created on the first event subscription and shared
 * by both event paths.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;
using System.ComponentModel;

namespace Siemens.Elsavel.Operate.Services
{
    /// <summary>
    /// Callers must call Dispose to release the wrappers and stop the worker; the finalizer path
    /// only marks the instance as disposed and releases nothing.
    /// </summary>
    public class AlarmSvc : IDisposable
    {
        /// <summary>
        /// Milliseconds, as taken by Timer.Change: both the delay between a change notification and
        /// the list read, and the period, though each read stops its timer first.
        /// </summary>
        const int TIMERINTERVAL = 300;

        #region member

        private TimerCallback m_TimerDelegate;
        private Timer m_Timer;
        /// <summary>
        /// True while ReadAlarms runs; OnNewAlarmlist then leaves the timer alone and only sets
        /// m_bNewAlarms, so a read in progress is not interrupted by a re-armed timer.
        /// </summary>
        private bool m_bDoReadAlarms;
        /// <summary>
        /// Set by every alarm change notification and cleared at the start of ReadAlarms; if it is
        /// set again while a read runs, ReadAlarms re-arms the timer on exit so that change is not
        /// lost.
        /// </summary>
        private bool m_bNewAlarms;
        private TelriVio.SlAlarmWrapper 
            m_oSlAlarm = null;

        /// <summary>
        /// Same role as m_bDoReadAlarms, for the event-list timer and ReadEventList.
        /// </summary>
        private bool m_bDoReadEventList;
        /// <summary>
        /// Same role as m_bNewAlarms, for event-list notifications.
        /// </summary>
        private bool m_bNewEventList;
        /// <summary>
        /// Created lazily by the first SubscribeEventList or SubscribeEvents call and shared by
        /// both; null until then.
        /// </summary>
        private TelriVio.SlEventListWrapper 
            m_oSlEvents = null;
        private TimerCallback m_TimerDelegateEventList;
        private Timer m_TimerEventList;

        private String m_Server;
        private String m_sLang = "eng";
        /// <summary>
        /// One Guid per subscription kind, created per instance in InitAlarmSvc and passed as the
        /// first argument of every callback of that kind, so a client can tell which instance and
        /// list a call came from.
        /// </summary>
        private Guid m_Guid;
        private Guid m_EventListGuid;
        private Guid m_EventsGuid;

        private AlarmSource[] m_Sources;
        private AlarmListChanged m_Cb;
        private AlarmEventListChanged m_EventListCb;
        private NewAlarmEvents m_EventsCb;
        private bool m_bIsDisposed = false;

        /// <summary>
        /// Passed to the event-list wrapper when it is created; the constructors without this
        /// argument use 20.
        /// </summary>
        private int m_nEventlistLength;

        private BackgroundWorker m_BackWorkerSendEvents = null;
        /// <summary>
        /// Guards the ring buffer, both indexes and m_bGo, and is the monitor that the worker waits
        /// on and OnNewEvents and StopBackgroundWorker pulse.
        /// </summary>
        object m_oAlarmEventsLock = new object();
        /// <summary>
        /// Wake flag for the worker: set with every pulse and cleared by the worker after each
        /// buffer check, so a pulse sent before the worker starts waiting is still seen.
        /// </summary>
        private bool m_bGo = false;

        /// <summary>
        /// Ring buffer of event batches, allocated with 20 slots by StartBackgroundWorker;
        /// OnNewEvents writes at m_nClientDataReceived and the worker reads at m_nClientDataSent.
        /// </summary>
        private AlarmEvents[] m_ClientData = null;
        /// <summary>
        /// Write index; equal to m_nClientDataSent means nothing is waiting to be delivered.
        /// </summary>
        private int m_nClientDataReceived = 0;
        /// <summary>
        /// Read index; only the worker and the overflow case in OnNewEvents advance it, always
        /// under m_oAlarmEventsLock.
        /// </summary>
        private int m_nClientDataSent = 0;

        #endregion

        #region constructors
        /// <summary>
        /// Uses language "eng", an empty server string and an event-list length of 20.
        /// </summary>
        public AlarmSvc()
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.AlarmSvc()");
            InitAlarmSvc("eng", "", 20);
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.AlarmSvc()");
        }
        public AlarmSvc(String language)
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.AlarmSvc(" + language + ")");
            InitAlarmSvc(language, "", 20);
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.AlarmSvc(" + language + ")");
        }

        /// <summary>
        /// Event-list length defaults to 20 here.
        /// </summary>
        public AlarmSvc(String language, String server)
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.AlarmSvc(" + language + ")");
            InitAlarmSvc(language, server, 20);
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.AlarmSvc(" + language + ")");
        }

        public AlarmSvc(String language, String server, int eventlistLength)
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.AlarmSvc(" + language + ")");
            InitAlarmSvc(language, server, eventlistLength);
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.AlarmSvc(" + language + ")");
        }

        /// <summary>
        /// Passes false, so only the disposed flag is set; wrappers and timers are left for their
        /// own finalization.
        /// </summary>
        ~AlarmSvc()
        {
            Dispose(false);
        }


        #endregion

        #region IDispos  implementation
        public void Dispose()
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.Dispose");
            Dispose(true);
            // The finalizer is suppressed because Dispose(true) has already torn everything down.
            GC.SuppressFinalize(this);
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.Dispose");
        }

        #endregion

        #region public methods

        /// <summary>
        /// Adding the callback alone would deliver nothing until the next change notification, so
        /// the timer is armed as well and the current alarm list reaches subscribers about 300 ms
        /// later. Every subscriber of this instance gets the same Guid.
        /// </summary>
        public Guid Subscribe(AlarmListChanged cb)
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.Subscribe");

            m_Cb += cb;
            m_Timer.Change(TIMERINTERVAL, TIMERINTERVAL);

            Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                SvcEnum.AlarmSvc,
                0,
                "   Guid = " + m_Guid); 
           
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.Subscribe");
            return m_Guid;
        }
       
        /// <summary>
        /// The timer is not stopped; ReadAlarms skips the read while no callback remains.
        /// </summary>
        public void UnSubscribe(AlarmListChanged cb)
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.UnSubscribe");
            m_Cb -= cb;
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.UnSubscribe");
        }

        /// <summary>
        /// The first subscriber creates the shared wrapper if needed and registers OnNewEventList
        /// with it, relying on the wrapper's notification for the first delivery; later subscribers
        /// instead arm the timer so they receive the current list about 300 ms later.
        /// </summary>
        public Guid SubscribeEventList(AlarmEventListChanged cb)
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.SubscribeEventList");

            Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                SvcEnum.AlarmSvc,
                0,
                "   event list length = " + m_nEventlistLength.ToString());
            if (m_EventListCb == null)
            {
                try
                {
                    if (m_oSlEvents == null)
                    {
                        m_oSlEvents =
                            new TelriVio.SlEventListWrapper(m_sLang, m_Server, m_nEventlistLength);
                    }
                    m_oSlEvents.Subscribe(
                        new TelriVio.SlEventListChanged(OnNewEventList));
                }
                catch (TelriVio.AlarmSvcException e)
                {
                    Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.AlarmSvc, 0,
                        "Subscribing EventList failed, " + e.Message + ", errno: " + e.ErrorNumber);
                    // The wrapper exception is rethrown as this service's AlarmSvcException with
                    // the same message and error number, and the callback is not added.
                    throw new AlarmSvcException(e.Message, e.ErrorNumber, e);
                }
                // Added only after the wrapper subscription succeeded, so m_EventListCb stays null
                // on failure and the next call retries the subscription.
                m_EventListCb += cb;
            }
            else
            {
                m_EventListCb += cb;
                m_TimerEventList.Change(TIMERINTERVAL, TIMERINTERVAL);
            }

            Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                SvcEnum.AlarmSvc,
                0,
                "   Guid = " + m_Guid);

            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.SubscribeEventList");
            return m_EventListGuid;
        }

        /// <summary>
        /// Once the last callback is removed the wrapper subscription is dropped, but the wrapper
        /// itself stays alive because SubscribeEvents shares it.
        /// </summary>
        public void UnSubscribeEventList(AlarmEventListChanged cb)
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.UnSubscribeEventList");
            m_EventListCb -= cb;
            if (m_EventListCb == null)
            {
                m_oSlEvents.UnSubscribe(
                    new TelriVio.SlEventListChanged(OnNewEventList));
            }
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.UnSubscribeEventList");
        }

        /// <summary>
        /// For the first subscriber, the callback is added and the worker started (which allocates
        /// the ring buffer) before OnNewEvents is registered, so the first batch finds a buffer and
        /// a running consumer. Later subscribers only join the multicast delegate.
        /// </summary>
        public Guid SubscribeEvents(NewAlarmEvents cb)
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.SubscribeEvents");

            if (m_EventsCb == null)
            {
                try
                {
                    if (m_oSlEvents == null)
                    {
                        m_oSlEvents =
                            new TelriVio.SlEventListWrapper(m_sLang, m_Server, m_nEventlistLength);
                    }

                    m_EventsCb += cb;
                    StartBackgroundWorker();
                    m_oSlEvents.Subscribe(new TelriVio.SlNewEvents(OnNewEvents));
                }
                catch (TelriVio.AlarmSvcException e)
                {
                    // Clears the whole delegate, which at this point can only hold the callback
                    // just added, and stops the worker so no consumer is left waiting.
                    m_EventsCb = null;
                    if (m_BackWorkerSendEvents != null)
                    {
                        StopBackgroundWorker();
                    }
                    Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.AlarmSvc, 0,
                        "Subscribing Events failed, " + e.Message + ", errno: " + e.ErrorNumber);
                    throw new AlarmSvcException(e.Message, e.ErrorNumber, e);
                }
            }
            else
            {
                m_EventsCb += cb;
            }

            Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                SvcEnum.AlarmSvc,
                0,
                "   Guid = " + m_Guid);

            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.SubscribeEvents");
            return m_EventsGuid;
        }

        /// <summary>
        /// When the last callback goes, the wrapper subscription is dropped and the worker
        /// cancelled; a later SubscribeEvents starts a new worker with a fresh, empty ring buffer.
        /// </summary>
        public void UnSubscribeEvents(NewAlarmEvents cb)
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.UnSubscribeEvents");
            m_EventsCb -= cb;
            if (m_EventsCb == null)
            {
                m_oSlEvents.UnSubscribe(
                    new TelriVio.SlNewEvents(OnNewEvents));
                StopBackgroundWorker();
            }
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.UnSubscribeEvents");
        }

        /// <summary>
        /// Read once during construction; null when the wrapper returned no ids or no names.
        /// </summary>
        public AlarmSource[] Sources
        {
            get { return m_Sources; }
        }

        public string Server
        {
            get
            {
                return m_Server;
            }
            // Changes only the stored value: the alarm wrapper was already built with the earlier
            // server, and only an event-list wrapper created after the change uses the new one.
            internal set
            {
                m_Server = value;
            }
        }
 
        /// <summary>
        /// Sends the alarm's id, source id and parameters with the constant 533 and false to the
        /// wrapper, then replaces the caller's alarm with the converted record the wrapper returns.
        /// alarm.Source must be set, since its Id is read before the call.
        /// </summary>
        public void SetTimeCancelAlarm(ref Alarm alarm)
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.SetTimeCancelAlarm");

            Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                SvcEnum.AlarmSvc,
                0,
                "   alarm no. = " + alarm.Id);

            TelriVio.SlAlarm pAl;

            try
            {
                pAl = m_oSlAlarm.SetAlarm(alarm.Id, alarm.Source.Id, alarm.Parameters, 533, false);
                alarm = MakeAlarm(pAl);
            }
            catch (TelriVio.AlarmSvcException e)
            {
                // Only wrapper exceptions are logged and converted; any other exception passes
                // through unchanged.
                Logging.Log(System.Diagnostics.TraceLevel.Error,
                    SvcEnum.AlarmSvc,
                    0,
                    "SetTimeCancelAlarm failed, " + e.Message + ", errno: " + e.ErrorNumber);
                throw new AlarmSvcException(e.Message, e.ErrorNumber, e);
            }
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.SetTimeCancelAlarm");
        }

        /// <summary>
        /// Same call as SetTimeCancelAlarm except for the numeric argument, 277; the caller's alarm
        /// is replaced with the returned record.
        /// </summary>
        public void SetCancelAlarm(ref Alarm alarm)
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.SetCancelAlarm");

            Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                SvcEnum.AlarmSvc,
                0,
                "   alarm no. = " + alarm.Id);

            TelriVio.SlAlarm pAl;

            try
            {
                pAl = m_oSlAlarm.SetAlarm(alarm.Id, alarm.Source.Id, alarm.Parameters, 277, false);
                alarm = MakeAlarm(pAl);
            }
            catch (TelriVio.AlarmSvcException e)
            {
                Logging.Log(System.Diagnostics.TraceLevel.Error,
                    SvcEnum.AlarmSvc,
                    0,
                    "SetCancelAlarm failed, " + e.Message + ", errno: " + e.ErrorNumber);
                throw new AlarmSvcException(e.Message, e.ErrorNumber, e);
            }
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.SetCancelAlarm");
        }

        /// <summary>
        /// Same call pattern with the numeric argument 21 and false; SetWarning differs only in
        /// passing true.
        /// </summary>
        public void SetHmiAlarm(ref Alarm alarm)
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.SetHmiAlarm");

            Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                SvcEnum.AlarmSvc,
                0,
                "   alarm no. = " + alarm.Id);

            TelriVio.SlAlarm pAl;

            try
            {
                pAl = m_oSlAlarm.SetAlarm(alarm.Id, alarm.Source.Id, alarm.Parameters, 21, false);
                alarm = MakeAlarm(pAl);
            }
            catch (TelriVio.AlarmSvcException e)
            {
                Logging.Log(System.Diagnostics.TraceLevel.Error,
                    SvcEnum.AlarmSvc,
                    0,
                    "SetHmiAlarm failed, " + e.Message + ", errno: " + e.ErrorNumber);
                throw new AlarmSvcException(e.Message, e.ErrorNumber, e);
            }
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.SetHmiAlarm");
        }

        /// <summary>
        /// Same call pattern with the numeric argument 149 and false.
        /// </summary>
        public void SetAcknowledgeAlarm(ref Alarm alarm)
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.SetAcknowledgeAlarm");

            Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                SvcEnum.AlarmSvc,
                0,
                "   alarm no. = " + alarm.Id);

            TelriVio.SlAlarm pAl;

            try
            {
                pAl = m_oSlAlarm.SetAlarm(alarm.Id, alarm.Source.Id, alarm.Parameters, 149, false);
                alarm = MakeAlarm(pAl);
            }
            catch (TelriVio.AlarmSvcException e)
            {
                Logging.Log(System.Diagnostics.TraceLevel.Error,
                    SvcEnum.AlarmSvc,
                    0,
                    "SetAcknowledgeAlarm failed, " + e.Message + ", errno: " + e.ErrorNumber);
                throw new AlarmSvcException(e.Message, e.ErrorNumber, e);
            }
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.SetAcknowledgeAlarm");
        }

        /// <summary>
        /// Identifies the alarm by id, source id and instance and returns nothing, so the caller's
        /// alarm is not refreshed; subscribers see the change through the next alarm-list read.
        /// </summary>
        public void AcknowledgeAlarm(Alarm alarm) // alarm/warning
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.AcknowledgeAlarm");

            Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                SvcEnum.AlarmSvc,
                0,
                "   alarm no. = " + alarm.Id);

            try
            {
                m_oSlAlarm.AcknowledgeAlarm(alarm.Id, alarm.Source.Id, alarm.Instance);
            }
            catch (TelriVio.AlarmSvcException e)
            {
                Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.AlarmSvc, 0,
                    "AcknowledgeAlarm failed, " + e.Message + ", errno: " + e.ErrorNumber);
                throw new AlarmSvcException(e.Message, e.ErrorNumber, e);
            }
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.AcknowledgeAlarm");
        }

        /// <summary>
        /// Shares the wrapper call with ResetWarning; the only difference is the false flag.
        /// </summary>
        public void ResetAlarm(Alarm alarm) // alarm/warning
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.ResetAlarm");

            Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                SvcEnum.AlarmSvc,
                0,
                "   alarm no. = " + alarm.Id + ", instance = " + alarm.Instance);

            try
            {
                m_oSlAlarm.ResetAlarm(alarm.Id, alarm.Source.Id, alarm.Instance, false);
            }
            catch (TelriVio.AlarmSvcException e)
            {
                Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.AlarmSvc, 0,
                    "ResetAlarm failed, " + e.Message + ", errno: " + e.ErrorNumber);

                throw new AlarmSvcException(e.Message, e.ErrorNumber, e);
            }
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.ResetAlarm");
        }

        /// <summary>
        /// Same numeric argument as SetHmiAlarm but with the flag true.
        /// </summary>
        public void SetWarning(ref Alarm alarm) 
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.SetWarning");

            Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                    SvcEnum.AlarmSvc,
                    0,
                    "   alarm no. = " + alarm.Id);

            TelriVio.SlAlarm pAl;

            try
            {
                pAl = m_oSlAlarm.SetAlarm(alarm.Id, alarm.Source.Id, alarm.Parameters, 21, true);
                alarm = MakeAlarm(pAl);
            }
            catch (TelriVio.AlarmSvcException e)
            {
                Logging.Log(System.Diagnostics.TraceLevel.Error,
                    SvcEnum.AlarmSvc,
                    0,
                    "SetWarning failed, " + e.Message + ", errno: " + e.ErrorNumber);
                throw new AlarmSvcException(e.Message, e.ErrorNumber, e);
            }
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.SetWarning");
        }

        /// <summary>
        /// Same as ResetAlarm but passes true to the wrapper.
        /// </summary>
        public void ResetWarning(Alarm alarm) 
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.ResetWarning");

            Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                SvcEnum.AlarmSvc,
                0,
                "   alarm no. = " + alarm.Id + ", instance = " + alarm.Instance);

            try
            {
                m_oSlAlarm.ResetAlarm(alarm.Id, alarm.Source.Id, alarm.Instance, true);
            }
            catch (TelriVio.AlarmSvcException e)
            {
                Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.AlarmSvc, 0,
                    "ResetWarning failed, " + e.Message + ", errno: " + e.ErrorNumber);
                throw new AlarmSvcException(e.Message, e.ErrorNumber, e);
            }
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.ResetWarning");
        }


        #endregion

        #region private methods

        /// <summary>
        /// Order matters: the Guids and settings are stored and both timers exist before the alarm
        /// wrapper is subscribed, so a notification arriving during construction can already arm
        /// m_Timer. A failing wrapper step is rethrown as AlarmSvcException and ends construction.
        /// </summary>
        private void InitAlarmSvc(string language, String server, int eventlistLength)
        {
            m_Guid = Guid.NewGuid();
            m_EventListGuid = Guid.NewGuid();
            m_EventsGuid = Guid.NewGuid();

            Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                SvcEnum.AlarmSvc,
                0,
                "   Guid = " + m_Guid);

            m_Server = server;
            m_sLang = language;
            m_nEventlistLength = eventlistLength;

            m_oSlEvents = null;
            m_TimerDelegate = new TimerCallback(ReadAlarms);
            m_Timer = new Timer(m_TimerDelegate);
            // -1 is Timeout.Infinite for both due time and period, so the timer stays idle until a
            // notification or a subscription arms it.
            m_Timer.Change(-1, -1);

            m_TimerDelegateEventList = new TimerCallback(ReadEventList);
            m_TimerEventList = new Timer(m_TimerDelegateEventList);
            m_TimerEventList.Change(-1, -1);

            Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                SvcEnum.AlarmSvc,
                0,
                "   subscribe slAlarmWrapper ...");
            try
            {
                m_oSlAlarm =
                    new TelriVio.SlAlarmWrapper(language, m_Server);
            }
            catch (TelriVio.AlarmSvcException e)
            {
                throw new AlarmSvcException(e.Message, e.ErrorNumber, e);
            }

            try
            {
                m_oSlAlarm.Subscribe(
                    new TelriVio.SlAlarmlistChanged(OnNewAlarmlist));
            }
            catch (TelriVio.AlarmSvcException e)
            {
                throw new AlarmSvcException(e.Message, e.ErrorNumber, e);
            }

            m_BackWorkerSendEvents = null;
            Thread.Sleep(10); // wait for first alarm 

            Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                SvcEnum.AlarmSvc,
                0,
                "   read sources ...");
            try
            {
                // GetSources needs the connected wrapper, so it runs last; MakeAlarm later
                // resolves every source id against this array.
                m_Sources = GetSources();
            }
            catch (TelriVio.AlarmSvcException e)
            {
                throw new AlarmSvcException(e.Message, e.ErrorNumber, e);
            }
        }


        /// <summary>
        /// Pairs ids[i] with names[i], sizing the result by ids, so names must have at least as
        /// many entries as ids; for ids {1, 2} and names {"A", "B"} it returns two sources. Returns
        /// null when either array is null.
        /// </summary>
        private AlarmSource[] GetSources()
        {
            AlarmSource[] source = null;
            int[] ids = m_oSlAlarm.GetSourceIds();
            String[] names = m_oSlAlarm.GetSourceNames();

            if (names != null && ids != null)
            {
                source = new AlarmSource[ids.Length];
                for (int i = 0; i < ids.Length; i++)
                {
                    source[i] = new AlarmSource(ids[i], names[i]);
                }
            }
            return source;
        }

        /// <summary>
        /// Called by the alarm wrapper on every change. Each Change call restarts the 300 ms delay,
        /// so closely spaced notifications are merged: notifications at 0, 100 and 200 ms lead to
        /// one read at about 500 ms. While a read runs the timer is left alone and only the flag is
        /// set.
        /// </summary>
        private void OnNewAlarmlist()
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.OnNewAlarmlist");
            if (!m_bIsDisposed && m_Timer != null)
            {
                if (!m_bDoReadAlarms)
                {
                    m_Timer.Change(TIMERINTERVAL, TIMERINTERVAL);
                }
                m_bNewAlarms = true;
            }
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.OnNewAlarmlist");
        }

        /// <summary>
        /// Same merging scheme as OnNewAlarmlist, driving ReadEventList.
        /// </summary>
        private void OnNewEventList()
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.OnNewEventList");
            if (!m_bIsDisposed && m_TimerEventList != null)
            {
                if (!m_bDoReadEventList)
                {
                    m_TimerEventList.Change(TIMERINTERVAL, TIMERINTERVAL);
                }
                m_bNewEventList = true;
            }
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.OnNewEventList");
        }

        /// <summary>
        /// Converts one batch of new events and queues it for the worker; empty batches are dropped
        /// and nothing is queued. The ring buffer must already exist, which SubscribeEvents ensures
        /// by starting the worker before registering this handler.
        /// </summary>
        private void OnNewEvents(TelriVio.SlAlarm[] newEvents)
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.OnNewEvents");

            if (m_oSlEvents != null)
            {
                int n = newEvents.Length;
                Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.AlarmSvc, 0,
                    "   no. of events = " + n.ToString());

                Alarm[] alarmEvents = new Alarm[n];
                if (n >0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        alarmEvents[i] = MakeAlarm(newEvents[i]);
                    }
                    lock (m_oAlarmEventsLock)
                    {
                        m_ClientData[m_nClientDataReceived].alarmEvents = alarmEvents;

                        IncrementClientDataReceivedCount();
                        // Write index caught up with read index means the buffer is full, so the
                        // read index is pushed on and the oldest undelivered batch is dropped.
                        // With 20 slots at most 19 batches wait: the 20th write wraps the write
                        // index to 0, meets the read index at 0, and slot 0 is skipped.
                        if (m_nClientDataReceived == m_nClientDataSent)
                        {
                            Logging.Log(System.Diagnostics.TraceLevel.Warning,
                                SvcEnum.AlarmSvc,
                                0,
                                "Ringbuffer overflow !");
                            Logging.Log(System.Diagnostics.TraceLevel.Warning,
                                SvcEnum.AlarmSvc,
                                0,
                                "   OnNewEvents - guid = " + m_EventsGuid +
                                ", ringbuffer count = " + m_nClientDataReceived);
                            IncrementClientDataSentCount();
                        }
                        // Flag and pulse together wake the worker whether it is already waiting or
                        // reaches its wait later.
                        m_bGo = true;
                        Monitor.Pulse(m_oAlarmEventsLock);
                    }
                }
            }
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.OnNewEvents");
        }

        /// <summary>
        /// Timer callback on a thread-pool thread. The flags are updated before the timer is
        /// stopped so a notification arriving meanwhile sets m_bNewAlarms again and triggers a
        /// re-read at the end. Clients get the whole current list, not a difference.
        /// </summary>
        private void ReadAlarms(object state)
        {
            m_bNewAlarms = false;
            m_bDoReadAlarms = true;
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.ReadAlarms");

            if (!m_bIsDisposed && m_Timer != null)
            {
                // Stops the periodic timer so no second callback overlaps this read; the timer is
                // re-armed only by a new notification or a subscription.
                m_Timer.Change(-1, -1); // stop periodical reading
                    Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                        SvcEnum.AlarmSvc,
                        0,
                        "   Stop timer ...");
            }

            // Skips the read while nobody is subscribed; a later Subscribe arms the timer again.
            if (m_oSlAlarm != null && m_Cb != null)
            {
                Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                    SvcEnum.AlarmSvc,
                    0,
                    "   GetAlarmlist() ...");
                TelriVio.SlAlarm[] pAl = m_oSlAlarm.GetAlarmlist();
                int n = pAl.Length;
                Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                    SvcEnum.AlarmSvc,
                    0,
                    "   no. of alarms = " + n.ToString());

                Alarm[] alarms = new Alarm[n];
                try
                {
                    for (int i = 0; i < n; i++)
                    {
                        alarms[i] = MakeAlarm(pAl[i]);
                    }
                }
                catch (Exception e)
                {
                    Logging.Log(System.Diagnostics.TraceLevel.Error,
                        SvcEnum.AlarmSvc,
                        0,
                        "ReadAlarms - building alarms failed, " + e.Message);
                    // If any single record fails to convert, the whole list is discarded and
                    // clients are not called for this round.
                    alarms = null;
                }

                if (alarms != null)
                try
                {
                    Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                        SvcEnum.AlarmSvc,
                        0,
                        "   update clients ...");
                    // Client exceptions are logged and swallowed so the timer thread survives and
                    // the flag handling below still runs.
                    m_Cb.Invoke(m_Guid, alarms);
                }
                catch (Exception ex)
                {
                    Logging.Log(System.Diagnostics.TraceLevel.Warning,
                        SvcEnum.FileSvc,
                        0,
                        "ReadAlarms - update clients failed ! This event could not be propagated to client due to Exception = " + ex.Message);
                }
            }
            m_bDoReadAlarms = false;
            // A notification that arrived during the read set this flag again; re-arming schedules
            // one more read 300 ms later.
            if (m_bNewAlarms)
            {
                m_Timer.Change(TIMERINTERVAL, TIMERINTERVAL);
            }
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.ReadAlarms");
        }

        /// <summary>
        /// Same timer scheme as ReadAlarms, for the event list. Unlike the alarm path, conversion
        /// and client call share one try, the list is read even when no callback is registered, and
        /// an empty array is still delivered.
        /// </summary>
        private void ReadEventList(object state)
        {
            m_bNewEventList = false;
            m_bDoReadEventList = true;
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.ReadEventList");

            if (!m_bIsDisposed && m_TimerEventList != null)
            {
                m_TimerEventList.Change(-1, -1); // stop periodical reading
                Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                    SvcEnum.AlarmSvc,
                    0,
                    "   Stop timer ...");
            }

            if (m_oSlEvents != null)
            {
                Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                    SvcEnum.AlarmSvc,
                    0,
                    "   PrepareEventList ...");
                TelriVio.SlAlarm[] Events = m_oSlEvents.GetEventList();
                int n = Events.Length;
                Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                    SvcEnum.AlarmSvc,
                    0,
                    "   no. of events = " + n.ToString());

                try
                {
                    Alarm[] alarmEvents = new Alarm[n];
                    if (n > 0)
                    {
                        for (int i = 0; i < n; i++)
                        {
                            alarmEvents[i] = MakeAlarm(Events[i]);
                        }
                    }
                    if (m_EventListCb != null)
                    {
                        Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                            SvcEnum.AlarmSvc,
                            0,
                            "   update clients ...");
                        m_EventListCb.Invoke(m_EventListGuid, alarmEvents);
                    }
                }
                catch (Exception e)
                {
                    Logging.Log(System.Diagnostics.TraceLevel.Warning,
                        SvcEnum.FileSvc,
                        0,
                        "ReadEventList - update clients failed ! This event could not be propagated to client due to Exception = " + e.Message);
                }
            }
            m_bDoReadEventList = false;
            if (m_bNewEventList)
            {
                m_TimerEventList.Change(TIMERINTERVAL, TIMERINTERVAL);
            }
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.ReadEventList");
        }

        /// <summary>
        /// Linear search over the sources read at construction; the first match wins for duplicate
        /// ids, and null is returned when none matches. m_Sources must not be null.
        /// </summary>
        private AlarmSource GetAlarmSource(int id)
        {
            AlarmSource alarmSource = null;

            foreach (AlarmSource s in m_Sources)
            {
                if (s.Id == id)
                {
                    alarmSource = s;
                    break;
                }
            }
            return alarmSource;
        }

        /// <summary>
        /// Maps a raw quality code in three bands: 192 and above is GOOD, 64 to 191 UNCERTAIN,
        /// below 64 (negatives included) BAD. In the GOOD band only 216 gets LOCAL_OVERRIDE;
        /// everything else there gets NONE.
        /// </summary>
        private Alarm SetQuality(Alarm alarm, int quality) 
        {
            Alarm alm = alarm;

            if (quality >= 192)
            {
                switch (quality)
                {
                    case 192:
                        alm.Quality = AlarmQuality.QUALITY_GOOD;
                        alm.QualityDetails = AlarmQualityDetails.NONE;
                        break;
                    case 216:
                        alm.Quality = AlarmQuality.QUALITY_GOOD;
                        alm.QualityDetails = AlarmQualityDetails.LOCAL_OVERRIDE;
                        break;
                    default:
                        alm.Quality = AlarmQuality.QUALITY_GOOD;
                        alm.QualityDetails = AlarmQualityDetails.NONE;
                        break;
                }
            }
            else if (quality >= 64)
            {
                // Masking with 0xfc clears the two lowest bits before matching, so 70 becomes 68
                // and maps to UNCERTAIN with LAST_USABLE; unlisted codes get NONE.
                switch (quality & 0xfc)
                {
                    case 68:
                        alm.Quality = AlarmQuality.QUALITY_UNCERTAIN;
                        alm.QualityDetails = AlarmQualityDetails.LAST_USABLE;
                        break;
                    case 80:
                        alm.Quality = AlarmQuality.QUALITY_UNCERTAIN;
                        alm.QualityDetails = AlarmQualityDetails.SENSOR_CAL;
                        break;
                    case 84:
                        alm.Quality = AlarmQuality.QUALITY_UNCERTAIN;
                        alm.QualityDetails = AlarmQualityDetails.EGU_EXCEEDED;
                        break;
                    case 88:
                        alm.Quality = AlarmQuality.QUALITY_UNCERTAIN;
                        alm.QualityDetails = AlarmQualityDetails.SUB_NORMAL;
                        break;
                    default:
                        alm.Quality = AlarmQuality.QUALITY_UNCERTAIN;
                        alm.QualityDetails = AlarmQualityDetails.NONE;
                        break;
                }
            }
            else
            {
                // Same masking in the BAD band: 9 becomes 8 and maps to NOT_CONNECTED, while 0 to
                // 3 fall to the default with NONE.
                switch (quality & 0xfc)
                {
                    case 4:
                        alm.Quality = AlarmQuality.QUALITY_BAD;
                        alm.QualityDetails = AlarmQualityDetails.CONFIG_ERROR;
                        break;
                    case 8:
                        alm.Quality = AlarmQuality.QUALITY_BAD;
                        alm.QualityDetails = AlarmQualityDetails.NOT_CONNECTED;
                        break;
                    case 12:
                        alm.Quality = AlarmQuality.QUALITY_BAD;
                        alm.QualityDetails = AlarmQualityDetails.DEVICE_FAILURE;
                        break;
                    case 16:
                        alm.Quality = AlarmQuality.QUALITY_BAD;
                        alm.QualityDetails = AlarmQualityDetails.SENSOR_FAILURE;
                        break;
                    case 20:
                        alm.Quality = AlarmQuality.QUALITY_BAD;
                        alm.QualityDetails = AlarmQualityDetails.LAST_KNOWN;
                        break;
                    case 24:
                        alm.Quality = AlarmQuality.QUALITY_BAD;
                        alm.QualityDetails = AlarmQualityDetails.COMM_FAILURE;
                        break;
                    case 28:
                        alm.Quality = AlarmQuality.QUALITY_BAD;
                        alm.QualityDetails = AlarmQualityDetails.OUT_OF_SERVICE;
                        break;
                    default:
                        alm.Quality = AlarmQuality.QUALITY_BAD;
                        alm.QualityDetails = AlarmQualityDetails.NONE;
                        break;
                }
            }
            return alm;
        }


        /// <summary>
        /// 0 maps to HEADER, 1 to SCREEN, and any other value to NONE.
        /// </summary>
        private AlarmDisplayLocation GetDispLocation(int location)
        {
            AlarmDisplayLocation al = AlarmDisplayLocation.NONE;

            switch (location)
            {
                case 0:
                    al = AlarmDisplayLocation.HEADER;
                    break;
                case 1:
                    al = AlarmDisplayLocation.SCREEN;
                    break;
                default:
                    al = AlarmDisplayLocation.NONE;
                    break;
            }

            return al;
        }


        /// <summary>
        /// Builds an Alarm from a wrapper record field by field. Source is null when the record's
        /// source id is not among the sources read at construction, and the integer codes are cast
        /// straight to the enums, so values without a named member are kept as unnamed enum values.
        /// </summary>
        private Alarm MakeAlarm(TelriVio.SlAlarm newSlAlarm)
        {
            Alarm alarm = new Alarm(newSlAlarm.timeStamp, newSlAlarm.message);

            alarm.Id = newSlAlarm.id;

            alarm.Source = GetAlarmSource(newSlAlarm.sourceId);
            alarm.Instance = newSlAlarm.instance;
            alarm.State = (AlarmState)newSlAlarm.alarmState;
            alarm.Priority = newSlAlarm.priority;
            SetQuality(alarm, newSlAlarm.quality);
            alarm.Parameters = newSlAlarm.@params;
            alarm.Location = GetDispLocation(newSlAlarm.location);
            alarm.Comment = newSlAlarm.comment;
            alarm.HelpFileUrl = newSlAlarm.helpFile;
            alarm.Category = (AlarmCategory)newSlAlarm.category;
            alarm.CancelGroup = (AlarmCancelGroup)newSlAlarm.cancelGroup;
            alarm.ClearInfo = (AlarmClearInfo)newSlAlarm.clearInfo;

            return alarm;
        }


        /// <summary>
        /// Runs on the worker's thread and alternates between waiting and delivering: it waits
        /// until pulsed, takes the next batch under the lock, and calls subscribers outside the
        /// lock so a slow client never blocks OnNewEvents. After each delivery it checks the buffer
        /// again and returns to waiting only when the buffer is empty.
        /// </summary>
        private void BackWorkerSendEvents(object sender, DoWorkEventArgs e)
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
               "AlarmSvc.BackWorkerSendEvents");

            bool bHaveNewAlarms = false;
            Alarm[] newAlarms = null;
            // Its own worker, not the field: a restart puts a new worker there while this one ends.
            BackgroundWorker worker = (BackgroundWorker)sender;
            while (!worker.CancellationPending)
            {
                if (!bHaveNewAlarms)
                {
                    Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                        SvcEnum.AlarmSvc,
                        0,
                        "   BackWorkerSendEvents: wait for new data ...");
                    lock (m_oAlarmEventsLock)
                    {
                        // The loop guards against wake-ups without new data; m_bGo keeps a pulse
                        // sent before this wait from being missed, and cancellation ends the wait
                        // too.
                        while (!m_bGo && !worker.CancellationPending)
                        {
                            Monitor.Wait(m_oAlarmEventsLock);
                        }
                    }
                    Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                        SvcEnum.AlarmSvc,
                        0,
                        "   BackWorkerSendEvents: wake up ...");
                }
                else
                {
                    try
                    {
                        // Exceptions thrown by clients are logged and swallowed, so one failing
                        // subscriber does not stop delivery of later batches.
                        m_EventsCb(m_EventsGuid, newAlarms);
                    }
                    catch (Exception ex)
                    {
                        Logging.Log(System.Diagnostics.TraceLevel.Warning,
                            SvcEnum.AlarmSvc,
                            0,
                            "BackWorkerSendEvents - update clients failed, Exception = " + ex.Message);
                    }
                }

                // After cancellation no further batch is taken, so undelivered batches are dropped
                // when the worker ends.
                if (!worker.CancellationPending)
                {
                    lock (m_oAlarmEventsLock)
                    {   
                        if (m_nClientDataReceived != m_nClientDataSent)
                        {
                            newAlarms = m_ClientData[m_nClientDataSent].alarmEvents;
                             
                            bHaveNewAlarms = true;
                            IncrementClientDataSentCount();
                        }
                        else
                        {
                            bHaveNewAlarms = false;
                        }
                        // Cleared on every check, so the next wait lasts until a new pulse; any
                        // batch already queued is found by the index comparison before waiting.
                        m_bGo = false;
                    }
                }
            }

            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.BackWorkerSendEvents");
        }

        /// <summary>
        /// Creates a new worker each time and resets the ring buffer and both indexes under the
        /// lock before starting it, so a restarted subscription never sees batches from an earlier
        /// one.
        /// </summary>
        private void StartBackgroundWorker()
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.StartBackgroundWorker");
             
            m_BackWorkerSendEvents = new BackgroundWorker();
            m_BackWorkerSendEvents.DoWork +=
                new DoWorkEventHandler(BackWorkerSendEvents);

            m_BackWorkerSendEvents.WorkerSupportsCancellation = true;

            // init ringbuffer
            Logging.StepIn(SvcEnum.AlarmSvc,
                "   init ringbuffer etc ...");
            // Ring buffer size; since one slot is always left unused to tell full from empty, 19
            // batches can wait at once.
            int nClientDataLength = 20;

            lock (m_oAlarmEventsLock)
            {
                m_ClientData = new AlarmEvents[nClientDataLength];
                for (int i = 0; i < nClientDataLength; i++)
                {
                    m_ClientData[i] = new AlarmEvents();
                    m_ClientData[i].alarmEvents = null;
                }
                m_nClientDataReceived = 0;
                m_nClientDataSent = 0;
                m_bGo = false;
            }

            m_BackWorkerSendEvents.RunWorkerAsync();
            Logging.Log(System.Diagnostics.TraceLevel.Verbose,
                SvcEnum.AlarmSvc,
                0,
                "   ... backgroundworker started.");
            
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.StartBackgroundWorker");
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending; the flag and pulse then wake a worker blocked
        /// in Monitor.Wait so it can see the cancellation and exit. This method does not wait for
        /// the worker to finish.
        /// </summary>
        private void StopBackgroundWorker()
        {
            Logging.StepIn(SvcEnum.AlarmSvc,
                "AlarmSvc.StopBackgroundWorker");

            m_BackWorkerSendEvents.CancelAsync();
            lock (m_oAlarmEventsLock)
            {
                m_bGo = true;
                Monitor.Pulse(m_oAlarmEventsLock);
            }
            Logging.StepOut(SvcEnum.AlarmSvc,
                "AlarmSvc.StopBackgroundWorker");
        }

        /// <summary>
        /// Advances the write index with wrap-around: with 20 slots, 19 becomes 0. Callers hold
        /// m_oAlarmEventsLock.
        /// </summary>
        private void IncrementClientDataReceivedCount()
        {
            m_nClientDataReceived++;
            if (m_nClientDataReceived >= m_ClientData.Length)
            {
                m_nClientDataReceived = 0;
            }
        }

        /// <summary>
        /// Advances the read index with the same wrap-around; called under m_oAlarmEventsLock.
        /// </summary>
        private void IncrementClientDataSentCount()
        {
            m_nClientDataSent++;
            if (m_nClientDataSent >= m_ClientData.Length)
            {
                m_nClientDataSent = 0;
            }
        }
         

        /// <summary>
        /// With disposing true this stops the alarm timer, unsubscribes and disposes the alarm
        /// wrapper, and, if the event wrapper exists, drops both of its handlers, cancels the
        /// worker and disposes it. Repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_bIsDisposed)
            {
                if (disposing)
                {
                    m_Timer.Dispose();
                    m_Timer = null;
                    m_oSlAlarm.UnSubscribe();
                    m_oSlAlarm.Dispose();
                    m_oSlAlarm = null;
                    // The event wrapper exists only if an event or event-list subscription was
                    // ever made.
                    if (m_oSlEvents != null)
                    {
                        m_oSlEvents.UnSubscribe(
                            new TelriVio.SlEventListChanged(OnNewEventList));
                         m_oSlEvents.UnSubscribe(
                            new TelriVio.SlNewEvents(OnNewEvents));
                        if (m_BackWorkerSendEvents != null)
                        {
                            StopBackgroundWorker();
                        }
                        m_oSlEvents.Dispose();
                        m_oSlEvents = null;
                    }
                }
            }
            // Set on the finalizer path as well, so later change notifications no longer arm
            // timers.
            m_bIsDisposed = true;
        }

        #endregion
    }
}
