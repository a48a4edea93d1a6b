using System;
using System.Threading;

namespace TelriVio
{
    #region public class SlAlarmWrapper
    /// <summary>
    /// C# wrapper for the ELSAVEL Solution Line Alarm Server API.
    /// </summary>
    /// <version> Version 1.0 </version>
    public partial class SlAlarmWrapper : IDisposable
    {
        #region private data
        // used for synchronization when accessing the alarm list
        private Mutex m_Mutex;
        /// <summary>
        /// Callback held as a field so it stays reachable while native code may call it.
        /// </summary>
        private SlAlarmlistChanged m_Delegate;
        // the list of alarm sources
        private SlSource[] m_Sources;
        /// <summary> Pointer to C++ Alarm Service Wrapper instance</summary>
        private unsafe SlAeSvcAlarmlistCb* m_pAeAlarmlistCb;
        // DA Alarm list
        private unsafe NativeAlarmVector* m_aAlarmlist;
        /// <summary> Pointer to C++ SlDaSvcAlarmSourceCb instance</summary>
        private unsafe SlAeSvcAlarmSourceCb* m_pAlarmSource;
        // name of server to connect
        private string m_Server;

        // a helper class to help us build alarm objects out of the ones we gte from the DA (or WA) adapter assembly
        private readonly SlAlarmHelper m_AlarmHelper;

        /// <summary>
        /// Held in a field so the garbage collector does not collect a delegate still referenced
        /// from native code.
        /// </summary>
        private OnAlarmlistChangedDelegate m_OnAlarmlistChangedDelegate;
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
                // Finalizer path touches only the watch threads, not other managed objects.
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
            // Skips finalization, so AbortWatchThreads does not also run afterwards.
            GC.SuppressFinalize(this);
        }
        #endregion
        #endregion
    }
    #endregion
}
