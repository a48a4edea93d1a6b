using System;
using System.Runtime.InteropServices;

namespace TelriVio
{
    #region public class SlTraceSvcWrapper
    /// <summary> 
    /// Provides access to the ELSAVEL Solution Line SlTrace Web Service.
    /// Allows the user to connect to the L2 and to execute trace services.
    /// </summary>
    /// <version> $Revision: 1.1 $ </version>
    public partial class SlTraceSvcWrapper : IDisposable
    {
        #region private data
            /// <summary>
            /// Server name of the Controller we want to talk to with this object/instance.
            /// </summary>
        private string m_sServer;

            /// <summary> 
            /// Pointer to  C++ class' instance SlTraceAdapter. It points where the C++ Wrapper class has stored the SlTraceAdapter.
            /// </summary>
        private unsafe SlTraceAdapter* m_pSlTrace;

            /// <summary>
            /// Private member that holds the Setup XML for the captured trace data.
            /// </summary>
        private string m_sCaptureSetupXML;

            /// <summary>
            /// Private activation id GUID member that holds the GUID made of the created trace recorders by this ctraceSvc object.
            /// </summary>
        private System.ValueType m_actGuid;

            /// <summary>
            /// Name to use on login to the elsavel service, must be 16 chars or less.
            /// </summary>
        private string m_sSessionName;

            /// <summary>
            /// Password to use on login to the elsavel service, must be 16 chars or less.
            /// </summary>
        private string m_sSessionPwd;

            /// <summary>
            /// Client name to use on login to the elsavel service, must be 16 chars or less.
            /// </summary>
        private string m_sClientName;

            /// <summary> 
            /// In this member the copy of the C++ - ISessConn* pointer will be written.
            /// </summary>
        private unsafe SlTraceSessConn* m_pISessConn;

            /// <summary> 
            /// In this member the copy of the C++ - TraceSessionEvents* pointer will be written.
            /// </summary>
        private unsafe SlTraceSessEvents* m_pTraceSessionEvents;

            /// <summary>
            /// Private member that holds the copy of the value m_lMinLenght that is used to calculate the MinLenght from the InfoMinInterval.
            /// </summary>
        private uint m_lMinLength;
        #endregion

        #region delegates 
            /// <summary>
            /// Delegate class for the C# wrapper for the C++ SlTrace OnNewState event. 
            /// Holds the pointer to the function in the SlService class. This Operate OnNewState function.
            /// </summary>
        private SlTraceSvcWrapperNewState m_OnNewState;

            /// <summary>
            /// Delegate class for the C# wrapper for the C++ SlTrace OnNewXmlData event. 
            /// Holds the pointer to the function in the SlService class. This Operate OnNewXmlData function.
            /// </summary>
        private SlTraceSvcWrapperNewXmlData m_OnNewXmlData;

            /// <summary> 
            /// Delegate class for the C# wrapper for the C++ SlTrace OnNewBinaryData event. 
            /// Holds the pointer to the function in the SlService class. This Operate OnNewXmlData function.
            /// </summary>
        private SlTraceSvcWrapperNewBinData m_OnNewBinData;

            /// <summary> 
            /// Delegate class for the C# wrapper for the C++ SlTrace OnDataCollectionFinished event.
            /// Operate OnFinished function.
            /// </summary>
        private SlTraceSvcWrapperDataCollectionFinshed m_OnFinished;

            /// <summary>
            /// Delegate class for the C# wrapper for the C++ SlTrace OnNewState event. 
            /// Holds the Wrapper class OnNewState class, that is (indirect) called by C++ and will call this 
            /// event to make it accessible to C# clients.
            /// </summary>
        private SlTraceSessEventsNewState m_TraceSessOnNewState;

            /// <summary>
            /// Delegate class for the C# wrapper for the C++ SlTrace OnNewXmlData event. 
            /// Holds the Wrapper class OnNewXmlData function.
            /// </summary>
        private SlTraceSessEventsNewXmlData m_TraceSessOnNewXmlData;

            /// <summary> 
            /// Delegate class for the C# wrapper for the C++ SlTrace OnNewBinaryData event. 
            /// Holds the Wrapper class OnNewXmlData function.
            /// </summary>
        private SlTraceSessEventsNewBinData m_TraceSessOnNewBinData;

        #endregion

        #region constructors and destructors

        #region Dispose()
        /// <summary> Releases all resources used by this object. </summary>
        public void Dispose()
        {
            // Remove the dispose responsibility from the Garbage Collector 
            // for this object and call Dispose(true) to solve all resources.
            Dispose(true);
            // Once disposed explicitly, DeleteTraceSvcAdapter is not reached through the
            // finalizer.
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Dispose(bool disposing)
        /// <summary> Releases all resources used by this object. </summary>
        /// <param name="disposing">True if Dispose() was called, False if called by Finalize()</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Explicit Dispose stops a running capture and deletes the adapter; the finalizer
            // path only deletes the adapter.
            if (disposing)
            {
                // dispose managed resources
                // stop pending capture process
                StopCaptureData();
                DeleteTraceSvcAdapter();
            }
            else
            {
                // Finalizer path: releases only the native adapter, as other managed objects may
                // already be collected.
                DeleteTraceSvcAdapter();
            }
        }
        #endregion

        #endregion
    }
    #endregion
}
