/*
 * Runs a dedicated background thread that drives the manager and keeps a Throttler that limits and
 * logs that thread's work. Dispatcher.start creates and starts the thread and blocks until it has
 * connected the manager; the thread then loops in time slices until stop moves
 * PvssManager.s_DispatchRunning away from RUNNING. Each slice resets the facade weight, pumps
 * facade queues while Throttler.isMoreAsynchPvssAllowed agrees, refreshes the Pvss weight from the
 * pending count, retries or deletes queued native work areas whose due time has passed, and hands
 * timings to the Throttler. The Throttler builds each slice's log text from several fragments,
 * prints repeated idle slices as dots, and emits warnings when an overload period lasts too long.
 * processLogDispatch must run before the other logging methods, because the writer and the
 * statistics dictionaries exist only for the bits it found set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Globalization;
using System.IO;
using Siemens.Pvss.Mgr.Types;
using Siemens.Pvss.Mgr.Mngr;


namespace Siemens.Pvss.Mgr.Intern
{
    /// <summary>
    /// Holds the counters and weights that decide whether the dispatcher may start more work, plus
    /// the optional dispatcher log; the dispatcher thread in this document calls it through
    /// Dispatcher.s_Throttler.
    /// </summary>
    internal unsafe class Throttler
    {
        /// <summary>
        /// These four flags are derived by processLogDispatch from the bits of
        /// HelperResources.cClntCnt_LogDispatcher; each logging method checks its flag before
        /// touching m_Writer or a dictionary.
        /// </summary>
        public                                       bool                           m_LogDispatchExecution             = false;
        public                                       bool                           m_LogDispatchPvss                  = false;
        public                                       bool                           m_LogDispatchFacade                = false;
        public                                       bool                           m_LogDispatchSidesteps             = false; // long-term operations in dispatcher-thread

        /// <summary>
        /// Opened by processLogDispatch only when bit 0x01 is set, and closed again there or at the
        /// end of the dispatcher thread.
        /// </summary>
        public                                       StreamWriter                   m_Writer                           = null;
        /// <summary>
        /// The per-slice detail dictionaries are allocated only when their flag is on;
        /// updateTimeSlice2 prints them and clears them, so each block of the log holds one slice's
        /// invocations.
        /// </summary>
        public                                       Dictionary<string, DispStat>   m_LogPvssCall                      = null;
        public                                       Dictionary<string, DispStat>   m_LogPvssHlwa                      = null; // Hlwa
        public                                       Dictionary<string, DispStat>   m_LogPvssCont                      = null;
        public                                       Dictionary<string, DispStat>   m_LogFacade                        = null;
        public                                       int                            m_CountDpConnect                   = 0;
        public                                       int                            m_CountAlertConnect                = 0;
        public                                       Dictionary<long, string>       m_DictDpQueryConnect               = null;
        /// <summary>
        /// The two Measure objects turn the running facade and Pvss counts into first and second
        /// differences between successive samples.
        /// </summary>
        private                                      Measure                        m_MeasureFacade                    = null;
        private                                      Measure                        m_MeasurePvss                      = null;
        private                                      long                           m_OffsetPvssHypothesis             = 0;   // hypothesis about PVSS-side caching diff of #PvssAsync-#Business methods
        /// <summary>
        /// DateTime.MaxValue means no offset hypothesis is waiting; verifyDrift only acts once this
        /// holds a real time stamp.
        /// </summary>
        private                                      DateTime                       m_StampOffsetPvssHypothesis        = DateTime.MaxValue;
        /// <summary>
        /// Number of pending asynchronous runtime calls; the dispatcher copies it into m_WeightPvss
        /// after each facade pump.
        /// </summary>
        public                                       long                           m_CountPvss                        = 0;
        public                                       long                           m_CountFacade                      = 0;
        /// <summary>
        /// Compared against HelperResources.s_DispatchPvssWeigthMax plus m_OffsetPvssAgreed in
        /// isMoreAsynchPvssAllowed.
        /// </summary>
        public                                       long                           m_WeightPvss                       = 0;
        /// <summary>
        /// Counts facade requests let through in the current slice; updateTimeSlice0 sets it back
        /// to zero at the start of each slice.
        /// </summary>
        public                                       long                           m_WeightFacade                     = 0;
        /// <summary>
        /// DateTime.MinValue means no overload is in progress; otherwise it holds the time of the
        /// first refusal in the current overload period.
        /// </summary>
        private                                      DateTime                       m_StampPvssOverload                = DateTime.MinValue;
        /// <summary>
        /// Raises the Pvss weight limit; verifyDrift replaces it with the hypothesis once the
        /// hypothesis has been held long enough.
        /// </summary>
        internal                                     long                           m_OffsetPvssAgreed                 = 0;
        /// <summary>
        /// The pending count captured in updateTimeSlice1, so updateTimeSlice2 can print how much
        /// it changed during the housekeeping part of the slice.
        /// </summary>
        private                                      long                           m_CountPvssAtSlice1                = 0;
        /// <summary>
        /// Each slice's log line is built from four fragments; the new ones are compared with the
        /// previous slice's old ones to detect an unchanged, idle slice.
        /// </summary>
        private                                      string                         m_Dispatcher1new                   = null;
        private                                      string                         m_Dispatcher1old                   = null;
        private                                      string                         m_Dispatcher2new                   = null;
        private                                      string                         m_Dispatcher2old                   = null;
        private                                      string                         m_Dispatcher3new                   = null;
        private                                      string                         m_Dispatcher3old                   = null;
        private                                      string                         m_Dispatcher4new                   = null;
        private                                      string                         m_Dispatcher4old                   = null;
        /// <summary>
        /// Counts consecutive idle slices printed as dots; zero means the next dot must start a new
        /// log line.
        /// </summary>
        private                                      int                            m_DispatcherSkipped                = 0;

        /// <summary>
        /// Only the two Measure objects and the query dictionary are created here; the writer and
        /// detail dictionaries wait for processLogDispatch.
        /// </summary>
        public Throttler ()
        {
            m_MeasureFacade = new Measure ();
            m_MeasurePvss = new Measure ();
            m_DictDpQueryConnect = new Dictionary<long, string> ();
        }

        /// <summary>
        /// Re-reads the logging configuration: it first tears down any log file and collected
        /// statistics, then derives the flags from HelperResources.cClntCnt_LogDispatcher and
        /// reopens what those flags need, so calling it again at runtime restarts logging from a
        /// clean state.
        /// </summary>
        public void processLogDispatch (int logDispatch)
        {
            const bool cAlways = true;  // just an alias in order to suppress reached-flow analysis that would be given when (1 == 1)
            {
                // A closing marker with a time stamp is written before the file is closed, so an
                // intentional restart can be told apart from a cut-off log.
                if (!object.ReferenceEquals(null, m_Writer))
                {
                    DateTime now = DateTime.Now;
                    m_Writer.Write("\r\n{0:yyyy\\.MM\\.dd HH\\:mm\\:ss\\.fff} File is explicitly closed", now);
                    m_Writer.Close();
                    m_Writer.Dispose();
                    {
                        m_Writer = null;
                    }
                }
                // Dropping the dictionaries and fragments here means a later call with fewer bits
                // set leaves nothing stale behind.
                m_LogPvssCall = null;
                m_LogPvssHlwa = null;
                m_LogPvssCont = null;
                m_LogFacade = null;
                m_Dispatcher1new                               = null;
                m_Dispatcher1old                               = null;
                m_Dispatcher2new                               = null;
                m_Dispatcher2old                               = null;
                m_Dispatcher3new                               = null;
                m_Dispatcher3old                               = null;
                m_Dispatcher4new                               = null;
                m_Dispatcher4old                               = null;
                m_DispatcherSkipped                            = 0;
            }
            {
                // Bit 0x01 gates everything else: with a value of 6 (0x02|0x04) this flag is 0 and
                // all four flags stay false, while 7 turns on execution, Pvss and facade logging
                // but not sidesteps.
                byte                           flag                               = (byte)((int)HelperResources.cClntCnt_LogDispatcher & 0x01);
                m_LogDispatchExecution                         = 0x0 != flag;
                m_LogDispatchPvss                              = (0x0 != flag && (0x0 != ((int)HelperResources.cClntCnt_LogDispatcher & 0x02)));
                m_LogDispatchFacade                            = (m_LogDispatchExecution && (0x0 != ((int)HelperResources.cClntCnt_LogDispatcher & 0x04)));
                m_LogDispatchSidesteps                         = (m_LogDispatchExecution && (0x0 != ((int)HelperResources.cClntCnt_LogDispatcher & 0x08)));
                // cAlways is true, so this is simply a test of the flag.
                if (cAlways == m_LogDispatchExecution)
                {
                    String                         dirLog                             = HelperResources.getDirLog ();
                    // The name combines the log directory, the shortened program name and the
                    // manager owner id; FileMode.Create truncates an earlier log of the same name,
                    // and FileShare.ReadWrite lets other processes read it while it is open.
                    m_Writer                                   = new StreamWriter(new FileStream(String.Format(CultureInfo.InvariantCulture, "{0}Log/Dispatcher_{1}({2}).log", dirLog, Siemens.Pvss.Mgr.CmdLineArgs.s_Argv0Shortened, HelperResources.getPvssMgrOwnerId(HelperResources.getManLnr())), FileMode.Create, FileAccess.Write, FileShare.ReadWrite), Encoding.Default);
                    m_Writer.WriteLine            ("Usage:  +--------------------------------------------------------------------------------+");
                    m_Writer.WriteLine            ("        | Secify the below shown bits either as '-logDispatcher=<bit set>' cmd line      |");
                    m_Writer.WriteLine            ("        | argument or write them at runtime in the .LogDispatcher DPE of your            |");
                    m_Writer.WriteLine            ("        | _GMS_ClientCounting DP.                                                        |");
                    m_Writer.WriteLine            ("        | Bits                                                                           |");
                    m_Writer.WriteLine            ("        | ====                                                                           |");
                    m_Writer.WriteLine            ("        | 0x00  disable tracing                                                          |");
                    m_Writer.WriteLine            ("        | 0x01  show basic activity of dispatcher thread (implicitly added)              |");
                    m_Writer.WriteLine            ("        | 0x02  include details on WinCC OA API calls                                    |");
                    m_Writer.WriteLine            ("        | 0x04  include details on FACADE's executeBusinessLogic                         |");
                    m_Writer.WriteLine            ("        | 0x08  include long-term dispatcher activities                                  |");
                    m_Writer.WriteLine            ("Legend: +-------------------------+------------------------------------------------------+");
                    m_Writer.WriteLine            ("        | Primary statistics      |                                                      |");
                    m_Writer.WriteLine            ("        | ==================      |                                                      |");
                    m_Writer.WriteLine            ("        | #Facade                 | #wrapper invocations executed (executeBusinessLogic) |");
                    m_Writer.WriteLine            ("        | (delta1/delta2)         | delta of #Facade / delta of delta …                  |");
                    m_Writer.WriteLine            ("        | #Pvss                   | #pending async WinCC OA calls                        |");
                    m_Writer.WriteLine            ("        | (delta1/delta2)         | delta of #Pvss / delta of delta …                    |");
                    m_Writer.WriteLine            ("        | weight                  | #single operations that #Pvss implies at the EV      |");
                    m_Writer.WriteLine            ("        +-------------------------+------------------------------------------------------+");
                    m_Writer.WriteLine            ("        | Stabilizing #Pvss       |                                                      |");
                    m_Writer.WriteLine            ("        | =================       |                                                      |");
                    m_Writer.WriteLine            ("        | dispatch                | timespan/#dispatch() calls needed until stable #Pvss |");
                    m_Writer.WriteLine            ("        +-------------------------+------------------------------------------------------+");
                    m_Writer.WriteLine            ("        | Configuration           |                                                      |");
                    m_Writer.WriteLine            ("        | =============           |                                                      |");
                    // The header records the limits in force when logging started; the facade time
                    // limit is stored in milliseconds and printed in seconds.
                    m_Writer.WriteLine("        | dispatchFacadeMaxMs     | Facade-pumping interrupts latest after {0:0.000} sec     |", HelperResources.s_DispatchFacadeMaxMs / 1000.0);
                    m_Writer.WriteLine("        | dispatchFacadeWeightMax | Limitation Facade weight {0:00000}                       |", HelperResources.s_DispatchFacadeWeigthMax);
                    m_Writer.WriteLine("        | dispatchPvssWeightMax   | Limitation Pvss weight   {0:00000}                       |", HelperResources.s_DispatchPvssWeigthMax);
                    m_Writer.WriteLine            ("        +-------------------------+------------------------------------------------------+");
                }
                // Only the dictionaries whose flags are set are created, which is why incrLogStat,
                // decrLogStat and contCountAsynchPvss check the flag before using them.
                if (cAlways == m_LogDispatchPvss)
                {
                    m_LogPvssCall                              = new Dictionary<string, DispStat>();
                    m_LogPvssHlwa                              = new Dictionary<string, DispStat>();
                    m_LogPvssCont                              = new Dictionary<string, DispStat>();
                }
                if (cAlways == m_LogDispatchFacade)
                {
                    m_LogFacade                                = new Dictionary<string, DispStat>();
                }
            }
        }

        /// <summary>
        /// Starts a slice: the facade weight measures only the requests admitted in this slice,
        /// while m_CountFacade keeps growing across slices.
        /// </summary>
        public void updateTimeSlice0 ()
        {
            m_WeightFacade = 0;
        }


        /// <summary>
        /// Called after the facade pump with the pump's duration; it records both counts in their
        /// Measure objects and, when execution logging is on, formats the time stamp fragment and
        /// the counts fragment.
        /// </summary>
        public void updateTimeSlice1 (TimeSpan duration, DateTime stamp)
        {
            const bool cAlways = true;  // just an alias in order to suppress reached-flow analysis that would be given when (1 == 1)
            {
                long               count                              = m_CountFacade;
                long                           deltaFacade                        = 0;
                long                           deltaFacDelta                      = 0;
                // The same Measure sample feeds the log deltas; for counts 10, 15 and 17 in three
                // slices, the third slice prints delta1 = +02 and delta2 = -03.
                m_MeasureFacade.record (count, ref deltaFacade, ref deltaFacDelta);
                count = m_CountPvss;
                long                           deltaPvss                          = 0;
                long                           deltaPvsDelta                      = 0;
                m_MeasurePvss.record (count, ref deltaPvss, ref deltaPvsDelta);
                if (cAlways == m_LogDispatchExecution)
                {
                    m_Dispatcher1new                           = String.Format(CultureInfo.InvariantCulture, "\r\n{0:yyyy\\.MM\\.dd HH\\:mm\\:ss\\.fff}", stamp);
                    // In each format the three sections handle positive, negative and zero values;
                    // zero prints as blanks of the same width, so unchanged columns stay aligned
                    // but empty.
                    m_Dispatcher2new                           = String.Format(CultureInfo.InvariantCulture, " | #Facade={0:+00;-00;   } ({1:+00;-00;   }/{2:+00;-00;   }), #Pvss={3:+000;-000;    } ({4:+00;-00;   }/{5:+00;-00;   }), weight={6:+000000;-000000;       } | wrapper={7:0.000}sec", m_CountFacade, deltaFacade, deltaFacDelta, m_CountPvss, deltaPvss, deltaPvsDelta, m_WeightPvss, duration.TotalSeconds);
                    // Saved so updateTimeSlice2 can show the change of #Pvss between the end of
                    // the pump and the end of housekeeping.
                    m_CountPvssAtSlice1                        = m_CountPvss;
                }
            }
        }

        /// <summary>
        /// Finishes the slice's log output with the housekeeping duration and loop count, then
        /// prints and clears the collected detail dictionaries.
        /// </summary>
        public void updateTimeSlice2 (TimeSpan duration, int countLoops)
        {
            const bool cAlways = true;  // just an alias in order to suppress reached-flow analysis that would be given when (1 == 1)
            {
                if (cAlways == m_LogDispatchExecution)
                {
                    m_Dispatcher3new                           = String.Format(CultureInfo.InvariantCulture, " | dispatch={0:0.000}sec/#={1}", duration.TotalSeconds, countLoops);
                    long                           local_CountPvss                    = m_CountPvss;
                    // The change printed here is measured since updateTimeSlice1, not since the
                    // previous slice.
                    string                         countPvss                          = String.Format(CultureInfo.InvariantCulture, ", #Pvss={0:+000;-000;    } ({1:+00;-00;   })", local_CountPvss, local_CountPvss - m_CountPvssAtSlice1);
                    m_Dispatcher4new                           = countPvss;
                    // A slice counts as idle when no facade request was ever counted and both the
                    // counts fragment and the Pvss fragment match the previous slice; because the
                    // counts fragment includes the pump time at millisecond precision, only slices
                    // with equal rounded durations match.
                    if (0 == m_CountFacade  &&  0 == String.CompareOrdinal(countPvss, m_Dispatcher4old)  &&  0 == String.CompareOrdinal(m_Dispatcher2new, m_Dispatcher2old))
                    {
                        // The first dot of an idle run flushes and starts a new line; later dots
                        // only extend that line.
                        if (0 == m_DispatcherSkipped++)
                        {
                            m_Writer.Flush();
                            m_Writer.Write("\r\n.");
                        }
                        else
                        {
                            m_Writer.Write(".");
                        }
                    }
                    else
                    {
                        m_Writer.Write(m_Dispatcher1new);
                        m_Writer.Write(m_Dispatcher2new);
                        m_Writer.Write(m_Dispatcher3new);
                        // With Pvss detail logging on, the #Pvss fragment is left out of the line.
                        if (!m_LogDispatchPvss)
                        {
                            m_Writer.Write(m_Dispatcher4new);
                        }
                        m_DispatcherSkipped = 0;
                    }
                    // The old fragments are updated whether the slice was printed or skipped, so
                    // an idle run is compared slice by slice.
                    m_Dispatcher1old = m_Dispatcher1new;
                    m_Dispatcher2old = m_Dispatcher2new;
                    m_Dispatcher3old = m_Dispatcher3new;
                    m_Dispatcher4old = m_Dispatcher4new;
                    if (cAlways == m_LogDispatchPvss)
                    {
                        // Each detail block prints one line per distinct name, with the number of
                        // times that name was counted in this slice.
                        if (m_LogPvssCont.Count > 0)
                        {
                            int                cnt                                = 0;
                            m_Writer.Write("\r\n  <=> WinCC OA-cont: ");
                            foreach (DispStat stat in m_LogPvssCont.Values)
                            {
                                if (0 < cnt++)
                                {
                                    m_Writer.Write("\n  <=>                ");
                                }
                                m_Writer.Write("x{0:000} {1}", stat.InvCount, stat.InvName);
                            }
                            // Clearing after printing makes the next slice start its counts at
                            // zero.
                            m_LogPvssCont.Clear();
                        }
                        if (m_LogPvssHlwa.Count > 0)
                        {
                            int                cnt                                = 0;
                            m_Writer.Write("\r\n  <=  WinCC OA-hlwa: ");
                            foreach (DispStat stat in m_LogPvssHlwa.Values)
                            {
                                if (0 < cnt++)
                                {
                                    m_Writer.Write("\r\n  <=                 ");
                                }
                                m_Writer.Write("x{0:000} {1}", stat.InvCount, stat.InvName);
                            }
                            m_LogPvssHlwa.Clear();
                        }
                        if (m_LogPvssCall.Count > 0)
                        {
                            int                cnt                                = 0;
                            m_Writer.Write("\r\n   => WinCC OA-call: ");
                            foreach (DispStat stat in m_LogPvssCall.Values)
                            {
                                if (0 < cnt++)
                                {
                                    m_Writer.Write("\r\n   =>                ");
                                }
                                m_Writer.Write("x{0:000} {1}", stat.InvCount, stat.InvName);

                            }
                            m_LogPvssCall.Clear();
                        }
                    }
                    if (cAlways == m_LogDispatchFacade)
                    {
                        if (m_LogFacade.Count > 0)
                        {
                            int                cnt                                = 0;
                            m_Writer.Write("\r\n   => FACADE-BL:     ");
                            foreach (DispStat stat in m_LogFacade.Values)
                            {
                                if (0 < cnt++)
                                {
                                    m_Writer.Write("\r\n   =>                ");
                                }
                                m_Writer.Write("x{0:000} {1}", stat.InvCount, stat.InvName);
                            }
                        }
                        // The facade dictionary is cleared even when empty, keeping it in step
                        // with the other per-slice dictionaries.
                        m_LogFacade.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Takes an extra sample of the pending count and returns its change since the previous
        /// sample; it advances the same Measure as updateTimeSlice1, so each call shifts the deltas
        /// the next log line shows.
        /// </summary>
        public long updateTimeSlice3 ()
        {
            {
                long                           max                                = 0;
                long                           maxMax                             = 0;
                m_MeasurePvss.record (m_CountPvss, ref max, ref maxMax);
                return max;
            }
        }

        /// <summary>
        /// Writes a time-stamped line announcing a long-running dispatcher step, only when bit 0x08
        /// was active.
        /// </summary>
        public void traceSideStep (string title)
        {
            const bool cAlways = true;  // just an alias in order to suppress reached-flow analysis that would be given when (1 == 1)
            {
                if (cAlways == m_LogDispatchSidesteps)
                {
                    DateTime now = DateTime.Now;
                    m_Writer.Write("\r\n{0:yyyy\\.MM\\.dd HH\\:mm\\:ss\\.fff} | driving {1}...", now, title);
                }
            }
        }
        /// <summary>
        /// Appended after the step's announcement line, this reports the step's duration when it
        /// ran longer than expected.
        /// </summary>
        public void traceTooLong (string title, TimeSpan duration)
        {
            const bool cAlways = true;  // just an alias in order to suppress reached-flow analysis that would be given when (1 == 1)
            {
                if (cAlways == m_LogDispatchSidesteps)
                {
                    m_Writer.Write("\r\n{0} took unexpectedly long ({1:0.000}sec) ", title, duration.TotalSeconds);
                }
            }
        }

        /// <summary>
        /// Counts one call under the given name: the process-wide statistics in
        /// Dispatcher.cClntCnt_StatPvss are counted regardless of logging, the per-slice call
        /// dictionary only when Pvss logging is on.
        /// </summary>
        public void incrLogStat (string hlwa)
        {
            const bool cAlways = true;  // just an alias in order to suppress reached-flow analysis that would be given when (1 == 1)
            {
                DispStat                       stat                               = null;
                // A name seen for the first time gets a new DispStat entry, which is then
                // incremented like an existing one.
                if (!Dispatcher.cClntCnt_StatPvss.TryGetValue(hlwa, out stat))
                {
                    stat                                       = new DispStat(hlwa);
                    Dispatcher.cClntCnt_StatPvss.Add(hlwa, stat);
                }
                stat.increment();
                if (cAlways == m_LogDispatchPvss)
                {
                    if (!m_LogPvssCall.TryGetValue(hlwa, out stat))
                    {
                        stat                                       = new DispStat(hlwa);
                        m_LogPvssCall.Add(hlwa, stat);
                    }
                    stat.increment();
                }
            }
        }
        /// <summary>
        /// Counts one occurrence of the name in the per-slice hlwa dictionary; nothing is
        /// subtracted, and nothing happens unless Pvss logging is on.
        /// </summary>
        public void decrLogStat (string hlwa)
        {
            const bool cAlways = true;  // just an alias in order to suppress reached-flow analysis that would be given when (1 == 1)
            {
                if (cAlways == m_LogDispatchPvss)
                {
                    DispStat                       stat                               = null;
                    if (!m_LogPvssHlwa.TryGetValue(hlwa, out stat))
                    {
                        stat                                       = new DispStat(hlwa);
                        m_LogPvssHlwa.Add(hlwa, stat);
                    }
                    stat.increment();
                }
            }
        }
        /// <summary>
        /// Counts one occurrence of the name in the per-slice cont dictionary when Pvss logging is
        /// on.
        /// </summary>
        public void contCountAsynchPvss (string hlwa)
        {
            const bool cAlways = true;  // just an alias in order to suppress reached-flow analysis that would be given when (1 == 1)
            {
                if (cAlways == m_LogDispatchPvss)
                {
                    DispStat                       stat                               = null;
                    if (!m_LogPvssCont.TryGetValue(hlwa, out stat))
                    {
                        stat                                       = new DispStat(hlwa);
                        m_LogPvssCont.Add(hlwa, stat);
                    }
                    stat.increment();
                }
            }
        }

        /// <summary>
        /// The result is marshalled as a one-byte boolean for unmanaged callers.
        /// </summary>
        [return:System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool isMoreAsynchPvssAllowed ()
        {
            object[]                       cntParm                            = null;
            // The configured Pvss weight limit is raised by the agreed offset; for a limit of 5000
            // and an offset of 200, the weight must stay below 5200.
            long                           limitInclusive                     = HelperResources.s_DispatchPvssWeigthMax + m_OffsetPvssAgreed;
            // More work is allowed only while this slice's facade weight is below its limit and
            // the Pvss weight is below its limit; a configured Pvss limit of zero switches the
            // Pvss check off.
            bool                           willAjust                          = (m_WeightFacade < HelperResources.s_DispatchFacadeWeigthMax) && (0L == HelperResources.s_DispatchPvssWeigthMax || m_WeightPvss < limitInclusive);
            if (willAjust)
            {
                // Leaving an overload needs more than dropping under the limit, which keeps the
                // throttle from switching on and off around a single value.
                if (DateTime.MinValue != m_StampPvssOverload)
                {
                    // Above 1000 the weight must fall 1000 below the limit: with a limit of 5000,
                    // a weight of 4500 is still refused and the overload stamp stays, while 3900
                    // ends the overload.
                    if (limitInclusive > 1000L)
                    {
                        willAjust                                  = (0L == HelperResources.s_DispatchPvssWeigthMax || m_WeightPvss < limitInclusive - 1000L);
                        if (!willAjust)
                        {
                            return willAjust;
                        }
                    }
                    DateTime           now                                = DateTime.Now;
                    // Measures how long the overload period that is ending has lasted, in
                    // milliseconds.
                    double             limit                              = (now.Subtract(m_StampPvssOverload)).TotalMilliseconds;
                    // Only overload periods longer than s_DispatchPvssRelaxMaxMs produce the
                    // warning; shorter ones end silently.
                    if (limit > HelperResources.s_DispatchPvssRelaxMaxMs)
                    {
                        cntParm                                    = new Object [6];
                        cntParm[0]                                 = HelperResources.s_DispatchPvssWeigthMax;
                        cntParm[1]                                 = limit / 1000.0;
                        cntParm[2]                                 = HelperResources.s_DispatchPvssRelaxMaxMs;
                        cntParm[3]                                 = Siemens.Pvss.Mgr.Mngr.ManagerInfo.OnInit.DotNetMngrDp;
                        cntParm[4]                                 = System.IO.Path.GetFileNameWithoutExtension(Environment.GetCommandLineArgs()[0]);
                        cntParm[5]                                 = Siemens.Pvss.Mgr.Mngr.ManagerInfo.OnInit.MngrId;
                        TrcWrp.WarUncond ("The wrapper-internal throttle algorithm (weight-threshold={0}) just relaxed after an overload period of {1:0.000} seconds (time-threshold at {2}ms). Large relaxation times suggest scaling problems in the SW.\nFor further investigations, we'd need the dispatcher tracing which can be gather by setting {3}.LogDispatcher=7 (take PARA + internal DPs) and waiting for this trace to occur again.\nThereafter, locate the Dispatcher_{4}({5}).log file from your project's log directory and (together with PVSS_II.log) attach it to a new BTQ.", cntParm);
                    }
                    // Clearing the stamp ends the overload period, so the next refusal starts a
                    // new measurement.
                    m_StampPvssOverload = DateTime.MinValue;
                }
            }
            else
            {
                // A refusal from either limit starts the overload period; later refusals keep the
                // first stamp so the period covers its whole length.
                if (DateTime.MinValue == m_StampPvssOverload)
                {
                    DateTime           now                                = DateTime.Now;
                    m_StampPvssOverload                        = now;
                }
            }
            return willAjust;
        }
        /// <summary>
        /// Polls every 250 ms until m_WeightPvss reaches zero or the wait time has passed, and
        /// returns the weight it last saw, so a nonzero result means the wait ran out; the
        /// dispatcher loop shown here is what refreshes m_WeightPvss, so waiting on that thread
        /// would stall those refreshes.
        /// </summary>
        public long unitTestOnlyRelaxWeightPvss (TimeSpan timeToWait)
        {
            {
                // UtcNow keeps the wait from stretching or shrinking when the local clock shifts;
                // a zero or negative wait returns at once.
                DateTime               timeout                            = DateTime.UtcNow + timeToWait;
                DateTime               now                                = DateTime.UtcNow;
                if (now < timeout)
                {
                    while (0 != m_WeightPvss)
                    {
                        Thread.Sleep (250);
                        now = DateTime.UtcNow;
                        if (!(now < timeout))
                        {
                            break;
                        }
                    }
                }
            }
            // Returned even after a timeout, letting the caller see how much weight was left.
            return m_WeightPvss;
        }
        /// <summary>
        /// Adopts the offset hypothesis as the agreed offset once it has been held for at least the
        /// given span, logging an error when the value actually changes; the dispatcher passes ten
        /// seconds on every slice.
        /// </summary>
        public void verifyDrift (DateTime now, TimeSpan span)
        {
            if (DateTime.MaxValue != m_StampOffsetPvssHypothesis)
            {
                // The hypothesis must have been stamped at least span ago; before that, nothing is
                // checked.
                if (now.Subtract(m_StampOffsetPvssHypothesis) >= span)
                {
                    Object[]                                 parms                                     = null;
                    long                               agreedOffet                              = m_OffsetPvssAgreed;
                    if (agreedOffet != m_OffsetPvssHypothesis)
                    {
                        parms = new Object[2];
                        parms[0] = agreedOffet;
                        parms[1] = m_OffsetPvssHypothesis;
                        TrcWrp.ErrNoStack("The wrapper-internal OffsetWeightPvssAgreed is changed from {0} => {1}", parms);
                        m_OffsetPvssAgreed = m_OffsetPvssHypothesis;
                    }
                    // Resetting the stamp to MaxValue means the check will not run again until a
                    // new hypothesis is stamped.
                    m_StampOffsetPvssHypothesis = DateTime.MaxValue;
                }
            }
        }

        /// <summary>
        /// Keeps the latest samples of a counter in small ring buffers and yields the change
        /// between the last two samples and the change of that change.
        /// </summary>
        private class Measure
        {
            private                                                 long[]                 m_Order0                           = null;   // measures the count value at function invocation time
            private                                                 long[]                 m_Order1                           = null;   // measures the change between invocation and invocation
            private                                                 long[]                 m_Order2                           = null;   // measures the change between invocation and invocation and invocation
            /// <summary>
            /// The three indices start at -1, -2 and -3 so that the first difference appears from
            /// the second sample and the second difference from the third; no negative index ever
            /// reaches an array.
            /// </summary>
            private                                                 int                    m_Indx0                            = -1;
            private                                                 int                    m_Indx1                            = -2;
            private                                                 int                    m_Indx2                            = -3;

            public Measure ()
            {
                m_Order0 = new long [3];
                m_Order1 = new long [2];
                m_Order2 = new long [1];
            }

            /// <summary>
            /// Trace for counts 10, 15, 17, 20: the first call gives 0/0, the second 5/0, the third
            /// 2/-3 (2 minus 5), the fourth 3/1 (3 minus 2); deltas that cannot be computed yet are
            /// returned as zero.
            /// </summary>
            public void record (long count, ref long deltaOrder1, ref long deltaOrder2)
            {
                // The previous index is kept before advancing, so the new sample can be subtracted
                // from the one stored there.
                int                            indx0                              = m_Indx0;
                if (++m_Indx0 > 2)
                {
                    m_Indx0 = 0;
                }
                m_Order0[m_Indx0] = count;
                int                            indx1                              = m_Indx1;
                if (++m_Indx1 > 1)
                {
                    m_Indx1 = 0;
                }
                // On the first call m_Indx1 is still negative, and the previous sample slot would
                // be -1, so no first difference is formed.
                if (m_Indx1 >= 0)
                {
                    deltaOrder1 = m_Order1[m_Indx1] = m_Order0[m_Indx0] - m_Order0[indx0];
                }
                else
                {
                    deltaOrder1 = 0;
                }
                // Wrapping at 0 keeps this index at 0 once it has reached it; the single slot
                // always holds the newest second difference.
                if (++m_Indx2 > 0)
                {
                    m_Indx2 = 0;
                }
                if (m_Indx2 >= 0)
                {
                    // Only evaluated from the third call on, when both first-difference slots hold
                    // real values.
                    deltaOrder2 = m_Order2[m_Indx2] = m_Order1[m_Indx1] - m_Order1[indx1];
                }
                else
                {
                    deltaOrder2 = 0;
                }
            }
            /// <summary>
            /// Returns the first difference stored by the last record call, or 0 before two samples
            /// exist.
            /// </summary>
            public long getDeltaOrder1 ()
            {
                int                            indx                               = m_Indx1;
                if (indx >= 0)
                {
                    return m_Order1[indx];
                }
                return 0;
            }
            /// <summary>
            /// Returns the last second difference, or 0 before three samples exist.
            /// </summary>
            public long getDeltaOrder2 ()
            {
                int                            indx                               = m_Indx2;
                if (indx >= 0)
                {
                    return m_Order2[indx];
                }
                return 0;
            }
        }
    }


/* ------------------------------------------------------------------------------------------------------------------ */
/* DISPATCHER: Thread-lifecycle WinCC OA Driven ===================================================================== */
/* ------------------------------------------------------------------------------------------------------------------ */

    internal unsafe class Dispatcher
    {
        /// <summary>
        /// Native pointers handed to the dispatcher thread; s_pManager is connected when the thread
        /// starts.
        /// </summary>
        internal static PvssManager* s_pManager = null;
        internal static CommonNameService* s_pCNS = null;
        /// <summary>
        /// Set by stop and answered by dtorManager once the dispatcher loop has finished.
        /// </summary>
        internal static IInvCascadeServer s_IInvCascadeServerShutdown = null;
        internal static DateTime s_DueIsHdbConnectionOpen = DateTime.MaxValue;
        /// <summary>
        /// Process-wide invocation counts, kept regardless of the logging flags; incrLogStat adds
        /// to the Pvss one.
        /// </summary>
        internal static Dictionary<string, DispStat> cClntCnt_StatFacade = null;
        internal static Dictionary<string, DispStat> cClntCnt_StatPvss = null;

        /// <summary>
        /// A manual-reset event set once the manager is connected; after that, start returns at
        /// once without waiting again.
        /// </summary>
        internal static ManualResetEvent                           s_EventStarted                               = null;
        private static                                             Thread                                    s_Thread                                     = null;
        /// <summary>
        /// Created by the dispatcher thread and waited on for up to 50 ms at the end of each slice;
        /// setting it ends that pause early.
        /// </summary>
        private static                                             ManualResetEvent                          s_MreShutdown                                = null;
        /// <summary>
        /// Native work areas waiting until their due time; the dispatcher loop removes and handles
        /// due entries once per slice.
        /// </summary>
        private static                                             List<DelayedDeleteHlwaData>               s_DelayedDeleteHlwa                          = null;
        internal static                                            List<TryAgainHlwaData>                    s_TryAgainHlwa                               = null;
        internal static                                            Throttler                                 s_Throttler                                  = null;
        internal static                                            String                                    s_DelayedClientCountingCreation              = null;

        /// <summary>
        /// True only on the dispatcher thread, because the check compares thread objects by
        /// reference.
        /// </summary>
        [return:System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool isDispatcher ()
        {
            return object.ReferenceEquals(s_Thread, Thread.CurrentThread);
        }



/* ------------------------------------------------------------------------------------------------------------------ */
/* Thread MyDispatcher, a peer to the PVSS internal main driver thread ============================================== */
/* ------------------------------------------------------------------------------------------------------------------ */

        static Dispatcher ()
        {
            // All shared collections and the throttler exist before any static member is used, so
            // the enqueue methods can add entries before the thread starts.
            s_EventStarted = new ManualResetEvent(false);
            cClntCnt_StatFacade = new Dictionary<string, DispStat>();
            cClntCnt_StatPvss = new Dictionary<string, DispStat>();
            s_DelayedDeleteHlwa = new List<DelayedDeleteHlwaData>();
            s_TryAgainHlwa = new List<TryAgainHlwaData>();
            s_Throttler = new Throttler();
        }

        /// <summary>
        /// Starts the dispatcher thread if it is not yet running, waits up to the configured
        /// timeout for it to connect, and writes a debug trace of how long startup took; calling it
        /// while the thread is alive only repeats the wait and trace.
        /// </summary>
        internal static void start (InvSrvMngrInitDesktop invSrv)
        {
            DateTime                       stampEntr                          = DateTime.Now;
            // The thread object is created lazily and reused while it is alive or still unstarted.
            if (object.ReferenceEquals(null, s_Thread))
            {
                s_Thread                                   = new Thread(threadDispatcher);
                s_Thread.Name = "Eng#Dispatcher#";
                // A background thread does not keep the process alive by itself when the process
                // exits.
                s_Thread.IsBackground                      = true;
            }
            if (!s_Thread.IsAlive)
            {
                // A thread that is neither alive nor unstarted has already run and ended, and
                // cannot be started again.
                if (0 != (s_Thread.ThreadState & ThreadState.Unstarted))
                {
                    // The state is set to RUNNING before Start, so the loop condition holds when
                    // the new thread checks it for the first time.
                    PvssManager.s_DispatchRunning              = PvssManager.eDispatchRunning.RUNNING;
                    s_Thread.Start(invSrv);
                    AppDomain.CurrentDomain.ProcessExit += ProcessExithandler;
                }
                else
                {
                    // The ended thread is dropped so a later start creates a fresh one, and error
                    // 1142 reports the state it was found in.
                    ThreadState                    state                              = s_Thread.ThreadState;
                    PvssMgrException               e                                  = null;
                    s_Thread                                   = null;
                    AppDomain.CurrentDomain.ProcessExit -= ProcessExithandler;
                    e = PvssMgrException.CreateWithClientMessage(null, 1142, new Object[] { Convert.ToString (state) });
                    TrcWrp.Err(invSrv, e.ErrorExpanded);
                    throw e;
                }
            }
            // A timeout of zero or less skips the wait; otherwise error 1143 is raised when the
            // thread has not connected in time.
            if (HelperResources.s_TimeoutDispatcherStartInSec > 0)
            {
                TimeSpan                       timeout                            = TimeSpan.FromSeconds(HelperResources.s_TimeoutDispatcherStartInSec);
                if  (!s_EventStarted.WaitOne(timeout))
                {
                    throw PvssMgrException.CreateWithClientMessage(null, 1143, new Object[] { HelperResources.s_TimeoutDispatcherStartInSec });
                }
            }
            // Startup time covers thread creation, start and the wait on s_EventStarted.
            Logger                         logger                             = invSrv.TrcExt;
            StringBuilder                  stb                                = new StringBuilder();
            DateTime                       stampDone                          = DateTime.Now;
            stb.AppendFormat (CultureInfo.InvariantCulture, "{0} thread signaled end of initialization after {1}", "Eng#Dispatcher#", stampDone.Subtract(stampEntr));
            Cache.traceProcessInBuilder(stb);
            invSrv.stspDeb (stb.ToString());
        }
        /// <summary>
        /// Requests the end of the dispatcher loop; the loop exits after it finishes its current
        /// slice and sees the new state.
        /// </summary>
        internal static void stop(PvssManager.eDispatchRunning dispatchEnd, IInvCascadeServer invSrv)
        {
            // Remembered even when the dispatcher is not running; dtorManager replies to it after
            // the loop ends, and a null here means no reply is sent.
            s_IInvCascadeServerShutdown = invSrv;
            if (PvssManager.eDispatchRunning.RUNNING == PvssManager.s_DispatchRunning)
            {
                InvTimerBase.Shutdown();
                Facade.Singleton.stopQueues(true);
                // Only the end-of-test stop also disposes the facade's orchestration.
                if (PvssManager.eDispatchRunning.STOPPED_ENDOFTEST == dispatchEnd)
                {
                    Facade.Singleton.disposeOrch();
                }
                // Changing the state last means timers and queues are already stopped before the
                // loop can see that it should end.
                PvssManager.s_DispatchRunning              = dispatchEnd;
            }
        }

        /// <summary>
        /// The dispatcher thread: connects the manager, signals s_EventStarted, then runs time slices
        /// until stop leaves RUNNING. Each slice pumps the facade's queued requests, runs the due
        /// try-again entries again and deletes the due delayed-delete work areas, and feeds the
        /// throttler's statistics; the dispatcher log gets each slice. At its end the log is closed.
        /// </summary>
        private static void threadDispatcher (object arg)
        {
            // The shutdown event is created on this thread before the loop, so the first slice's
            // wait already has an event.
            s_MreShutdown                              = new ManualResetEvent(false);
            // The log file is opened before connecting, so the whole thread's activity can be
            // logged.
            s_Throttler.processLogDispatch(HelperResources.cClntCnt_LogDispatcher);
            // The event is set only after the manager is connected, so start's waiter returns with
            // a connected manager.
            global::NativeHalf.ConnectManager(s_pManager);
            s_EventStarted.Set();
            try
            {
                // Each pass is one time slice; the loop ends once stop changes the state away from
                // RUNNING.
                while (PvssManager.eDispatchRunning.RUNNING == PvssManager.s_DispatchRunning)
                {
                    DateTime                       stamp                              = DateTime.Now;
                    // Facade weight starts at zero so the facade limit applies to each slice
                    // separately.
                    s_Throttler.updateTimeSlice0();
                    // The facade pumps its queued requests while the throttler allows more; each one
                    // counts into the slice's facade weight, and the pending runtime work is the Pvss weight.
                    int                            loops                              = Facade.Singleton.dispatchQueues(HelperResources.s_DispatchFacadeMaxMs, () =>
                    {
                        // The throttle is asked before each request; a refusal leaves both
                        // counters unchanged.
                        bool more = s_Throttler.isMoreAsynchPvssAllowed();
                        if (more)
                        {
                            s_Throttler.m_CountFacade += 1;
                            s_Throttler.m_WeightFacade += 1;
                        }
                        return more;
                    });
                    // The Pvss weight is refreshed here, after pumping, so within a pump the
                    // throttle sees the value from the previous slice.
                    s_Throttler.m_WeightPvss                    = s_Throttler.m_CountPvss;
                    DateTime                       now                                = DateTime.Now;
                    // Passes the pump's duration and the slice's start stamp.
                    s_Throttler.updateTimeSlice1(now.Subtract(stamp), stamp);
                    // FindAll returns a separate list, so removing entries from s_TryAgainHlwa
                    // inside the loop does not disturb the enumeration.
                    foreach (TryAgainHlwaData e in s_TryAgainHlwa.FindAll(d => d.m_Due <= now))
                    {
                        s_TryAgainHlwa.Remove(e);
                        global::ITryAgain.tryAgain(e.m_pHlwa);
                    }
                    // A work area becomes due 360 seconds after it was queued and is then deleted
                    // through the native side.
                    foreach (DelayedDeleteHlwaData e in s_DelayedDeleteHlwa.FindAll(d => d.m_Due <= now))
                    {
                        s_DelayedDeleteHlwa.Remove(e);
                        global::NativeHalf.delete(e.m_pHlwa, 0);
                    }
                    // The drift check runs every slice but acts only once a hypothesis has been
                    // held for ten seconds.
                    s_Throttler.verifyDrift(now, TimeSpan.FromSeconds(10));
                    // This duration covers housekeeping after the pump, not the pump itself.
                    s_Throttler.updateTimeSlice2(DateTime.Now.Subtract(now), loops);
                    if (!object.ReferenceEquals(null, s_Throttler.m_Writer))
                    {
                        s_Throttler.m_Writer.Flush();
                    }
                    // The 50 ms pause sets the pace of the slices.
                    s_MreShutdown.WaitOne(50);
                }
                // Reached only after a normal loop exit; it answers the shutdown request stored by
                // stop.
                dtorManager();
            }
            finally
            {
                // The finally block closes the log even when the loop ends through an exception.
                if (!object.ReferenceEquals(null, s_Throttler.m_Writer))
                {
                    s_Throttler.m_Writer.Close();
                    s_Throttler.m_Writer = null;
                }
            }
        }

        /// <summary>
        /// Tells the server that stop stored that shutdown is done, then clears it so the reply is
        /// sent once.
        /// </summary>
        internal static void dtorManager ()
        {
            if (!Object.ReferenceEquals(null, s_IInvCascadeServerShutdown))
            {
                ((ICascade)s_IInvCascadeServerShutdown).replyWhenDone(true);
                s_IInvCascadeServerShutdown = null;
            }
        }
        /// <summary>
        /// On process exit the dispatcher is stopped with no server to reply to.
        /// </summary>
        internal static void ProcessExithandler (object sender, EventArgs e)
        {
            stop(PvssManager.eDispatchRunning.STOPPED, null);
        }

        private static void doManagerExit (int exitCode)
        {
            PvssManager.exitManager(exitCode);
        }
        /// <summary>
        /// Ends the dispatcher's 50 ms pause early by setting the shutdown event.
        /// </summary>
        private static void shutdownWpfDispatcherFinished(object sender, EventArgs e)
        {
            s_MreShutdown.Set();
        }

        /// <summary>
        /// Queues a native work area for deletion by the dispatcher once its delay has passed.
        /// </summary>
        internal static void DelayedDeleteHlwaEnqueue(HlwaBase* pHlwa)
        {
            s_DelayedDeleteHlwa.Add(new DelayedDeleteHlwaData(pHlwa));
        }
        /// <summary>
        /// Queues a native work area for another attempt by the dispatcher after a short delay.
        /// </summary>
        internal static void TryAgainHlwaEnqueue(ITryAgain* pHlwa)
        {
            s_TryAgainHlwa.Add(new TryAgainHlwaData(pHlwa));
        }



/* ------------------------------------------------------------------------------------------------------------------ */
/* Stuff: DelayedDeleteHlwaData ===================================================================================== */
/* ------------------------------------------------------------------------------------------------------------------ */

        private class  DelayedDeleteHlwaData
        {
            /// <summary>
            /// The pointer is stored as void*, and the dispatcher hands it unchanged to the native
            /// delete call.
            /// </summary>
            public     unsafe void*                m_pHlwa                            = null;
            /// <summary>
            /// The due time is fixed when the entry is created: now plus 360 seconds.
            /// </summary>
            public     System.DateTime             m_Due                              = DateTime.Now.AddSeconds(cDueInSeconds);
            public     const int                      cDueInSeconds                      = 360;
            public     unsafe DelayedDeleteHlwaData (HlwaBase* pHlwa)
            {
                m_pHlwa = pHlwa;
            }
        }

        internal class  TryAgainHlwaData
        {
            /// <summary>
            /// The pointer is passed back unchanged to ITryAgain.tryAgain when the entry is due.
            /// </summary>
            public     unsafe ITryAgain*           m_pHlwa                            = null;
            /// <summary>
            /// The due time is fixed when the entry is created: now plus 10 seconds.
            /// </summary>
            public     System.DateTime             m_Due                              = DateTime.Now.AddSeconds(cDueInSeconds);
            public     const int                      cDueInSeconds                      = 10;
            public     unsafe TryAgainHlwaData (ITryAgain* pHlwa)
            {
                m_pHlwa = pHlwa;
            }
        }
    }
}
