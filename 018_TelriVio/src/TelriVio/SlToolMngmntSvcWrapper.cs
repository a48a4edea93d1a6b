#region using directives
using System;
using System.Xml.Serialization;
using System.Data.SqlTypes;
#endregion

namespace TelriVio
{
    #region public class SlToolMngmntSvcWrapper
    /// <summary> 
    /// Wrapper class for the C# interface to the ELSAVEL Solution Line C++ implementation of Tool Management Service (GUI Adapter).
    /// </summary>
    /// <version> Version 1.0 </version>
    public partial class SlToolMngmntSvcWrapper : IDisposable
    {
        #region private data
        /// <summary> Pointer to C++ Tool Management Service instance</summary>
        private unsafe SlToolMngmntSvc* m_pSlToolMngmntSvc;

        /// <summary>
        /// Native callback object; must be unregistered from the service before it is destroyed.
        /// </summary>
        private unsafe SlToolMngmntSvcWrapperCb* m_pSlToolMngmntSvcWrapperCb;

        /// <summary>
        /// Held so the delegate stays reachable while native code may call it.
        /// </summary>
        private OnNewToolInfoDelegate m_OnNewToolInfoDelegate;

        /// <summary>
        /// Non-null means a client callback is registered; cleanUp then unregisters it.
        /// </summary>
        private SlToolStatusChanged m_ToolStatusChangedClientCB;
        #endregion

        #region private method
        /// <summary> Deletes C++ objects on C# level</summary>
        private unsafe void cleanUp()
        {
            // Deregister in case client has not done it
            if (m_ToolStatusChangedClientCB != null)
            {
                // Cast to the callback interface the service registered.
                ISlNewToolInfoCb* pWrapperCb = (ISlNewToolInfoCb*)m_pSlToolMngmntSvcWrapperCb;
                // Unregisters before the callback object is destroyed below, so the service does
                // not call a deleted object.
                m_pSlToolMngmntSvc->UnregisterNewToolInfoCb(pWrapperCb);
                m_ToolStatusChangedClientCB = null;
            }
            // Drops the delegate once the native side no longer calls it.
            m_OnNewToolInfoDelegate = null;
            // Null checks make cleanUp safe to run again; pointers are nulled after deletion.
            if (m_pSlToolMngmntSvcWrapperCb != null)
            {
                SlToolMngmntSvcWrapperCb* pTmp = m_pSlToolMngmntSvcWrapperCb;
                // Destroy runs before delete.
                pTmp->Destroy();
                delete(pTmp);
                m_pSlToolMngmntSvcWrapperCb = null;
            }
            // The service is released last, after its callback has been unregistered and
            // destroyed.
            if (m_pSlToolMngmntSvc != null)
            {
                SlToolMngmntSvc* pTmp = m_pSlToolMngmntSvc;
                pTmp->Destroy();
                delete(pTmp);
                m_pSlToolMngmntSvc = null;
            }
        }
        #endregion

        #region C# constructors and destructors
        #region public void Dispose()
        /// <summary> Disposes this object. </summary>
        public void Dispose()
        {
            // Remove the dispose responsibility from the Garbage Collector 
            // for this object and call Dispose(true) to solve all resources. 
            Dispose(true);
            // Avoids a second cleanUp from the finalizer.
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Dispose(bool disposing)
        /// <summary> Releases all resources used by this object.</summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both paths run the same native cleanup.
            if (disposing)
            {
                cleanUp();
            }
            else
            {
                // just in case user forgot to call Dispose()
                cleanUp();
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
