using System;
using System.Threading;
using System.Collections.Generic;

namespace TelriVio
{
    #region public class SlEventListWrapper
    /// <summary>
    /// C# wrapper for the ELSAVEL Solution Line Alarm Server API.
    /// </summary>
    /// <version> Version 1.0 </version>
    public partial class SlEventListWrapper : IDisposable
    {
        #region private data
        // used for synchronization when accessing the alarm list
        private Mutex m_EventListMutex;
        /// <summary>
        /// Callback for event-list changes, held here to keep it reachable.
        /// </summary>
        private SlEventListChanged m_EventListDelegate;
        /// <summary>
        /// Separate mutex so new-event delivery does not block the event-list lock.
        /// </summary>
        private Mutex m_EventsMutex;
        /// <summary>
        /// Callback for newly arrived events.
        /// </summary>
        private SlNewEvents m_EventsDelegate;
        // the list of alarm sources
        private SlSource[] m_Sources;
        /// <summary> Pointer to C++ Alarm Service Wrapper instance</summary>
        private unsafe SlEventListCb* m_pEventListCb;
        /// <summary>
        /// Native callback object for new events, separate from the list callback.
        /// </summary>
        private unsafe SlEventsCb* m_pEventsCb;
        // List
        private unsafe NativeAlarmVector* m_aEventList;
        /// <summary>
        /// Number of entries in m_aEventList.
        /// </summary>
        private int m_nEventCount;
        // name of server to connect
        private string m_Server;

        // a helper class to help us build alarm objects out of the ones we gte from the DA (or WA) adapter assembly
        private readonly SlAlarmHelper m_AlarmHelper;

        /// <summary>
        /// Held in fields so delegates passed to native code stay reachable and are not collected.
        /// </summary>
        private OnEventListChangedDelegate m_OnEventListChangedDelegate;
        private OnNewEventsDelegate m_OnNewEventsDelegate;
        #endregion

        #region C# constructors and destructors
        #region Dispose(bool disposing)
        /// <summary> Releases all resources used by this object.</summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Explicit disposal closes the connection and also releases the helper.
            if (disposing)
            {
                // dispose our helper class
                try
                {
                    // May throw; the finally still disposes the helper.
                    CloseAndDelete();
                }
                finally
                {
                    // Runs even when CloseAndDelete fails.
                    m_AlarmHelper.Dispose();
                }
            }
            else
            {
                // Finalizer path touches only the watch threads.
                AbortWatchThreads();
            }
        }
        #endregion

        #region public void Dispose()
        /// <summary> Releases all resources used by this object.</summary>
        public void Dispose()
        {
            // Explicit disposal path.
            Dispose(true);
            // Skips finalization after explicit disposal.
            GC.SuppressFinalize(this);
        }
        #endregion
        #endregion
    }
    #endregion
}
