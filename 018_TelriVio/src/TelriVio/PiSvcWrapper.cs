using System;
using System.Security;

namespace TelriVio
{
    #region public class PiSvcWrapper

    /// <summary> 
    /// Provides access to the ELSAVEL Solution Line PI service.
    /// Allows the user to connect to the L2 and to execute PI services.
    /// </summary>
    /// <version> $Revision: 1.1 $ </version>
    public partial class PiSvcWrapper : IDisposable
    {
        #region constructors and destructors
        #region Dispose(bool disposing)
        /// <summary> Releases all resources used by this object. </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Explicit Dispose aborts the connection and deletes the native object; the finalizer
            // path only deletes the native object.
            if (disposing)
            {
                // Runs on the caller's thread while managed members are still valid.
                ConnSrv_Abort();
                ConnSrv_Delete();
            }
            else
            {
                // Finalizer path: only native cleanup, since other managed objects may already be
                // finalized.
                ConnSrv_Delete();
            }
        }
        #endregion

        #region Dispose()
        /// <summary> Releases all resources used by this object. </summary>
        public void Dispose()
        {
            // Remove the dispose responsibility from the Garbage Collector 
            // for this object and call Dispose(true) to solve all resources. 
            Dispose(true);
            // Skips the finalizer after explicit disposal, so ConnSrv_Delete does not also run.
            GC.SuppressFinalize(this);
        }
        #endregion
        #endregion

        #region private data

        /// <summary> 
        /// Pointer to  C++ class' instance SlCap. It points where the C++ Wrapper class has stored the SlCap.
        /// </summary>
        private unsafe SlCap* m_pSlCap;

        /// <summary>
        /// Server name of the Controller we want to talk to with this object/instance.
        /// </summary>
        private string m_server;
        #endregion
    }
    #endregion
}
