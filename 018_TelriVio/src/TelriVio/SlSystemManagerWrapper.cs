using System;

namespace TelriVio
{
    #region public class SlSystemManagerWrapper
    /// <summary> 
    /// class SlSystemManagerWrapper is able to control the system manager program on a 840Dsl controller.
    /// </summary>
    /// <version> $Revision: 1.0 $ </version>
    public partial class SlSystemManagerWrapper : IDisposable
    {
        #region private data
        /// <summary> Pointer to C++ System Manager Adapter instance</summary>
        private unsafe SlSmSystemManagerAdapter* m_pSystemManager;
        #endregion

        #region constructors and destructors
        #region public void Dispose()
        /// <summary> Releases all resources used by this object.</summary>
        public void Dispose()
        {
            // Explicit disposal path.
            Dispose(true);
            // Prevents SlSmBaseFree from also running on the finalizer thread.
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Dispose(bool disposing)
        /// <summary> Releases all resources used by this object.</summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Explicit Dispose disconnects and frees the base; the finalizer path only frees it.
            if (disposing)
            {
                // Runs while the managed state is still valid.
                SlSmBaseDisconnect();
                SlSmBaseFree();
            }
            else
            {
                // Finalizer path: native release only.
                SlSmBaseFree();
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
