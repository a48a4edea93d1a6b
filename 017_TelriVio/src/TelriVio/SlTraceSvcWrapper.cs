using System;

namespace TelriVio
{

/// <summary>
/// Specialized class to wrap the TraceDotNet.dll from SinScope Trace &lt;BR>
/// These are wrapper functions for the TraceDotNet.dll IP &lt;BR>
/// &lt;BR>
/// </summary>
public partial class SlTraceSvcWrapper : IDisposable
{
    /// <summary><para>System sever. Default is empty.</para></summary>
    private string m_sServer;

    /// <summary><para>Internaly IP-Interface to handle Session and data.</para></summary>
    private unsafe SlTraceAdapter *m_pSlTrace;

    /// <summary><para>XML Masterfile.</para></summary>
    private string m_sCaptureSetupXML;

    /// <summary>
    /// Stored Action GUID - aassigned by sendAction to send the result for a specific request. &lt;BR>
    /// &lt;BR>
    /// </summary>
    private ValueType m_actGuid;

    /// <summary><para>Name of session. Default DEFAULT</para></summary>
    private string m_sSessionName;

    // Name of trace session
    /// <summary><para>Session password. Default 1.</para></summary>
    private string m_sSessionPwd;

    /// <summary><para>Client name to idenify owner of trace session. &lt;BR>
    ///  Default TRACE_CLIENT.</para></summary>
    private string m_sClientName;

    /// <summary><para>Interface to handel a managed trace session.</para></summary>
    private unsafe SlTraceSessConn *m_pISessConn;

    /// <summary><para>Managed part of session object containing event handles.</para></summary>
    private unsafe SlTraceSessEvents *m_pTraceSessionEvents;

    // length to buffer new incoming data.
    private uint m_lMinLength;

    /// <summary>
    /// The managed delegates are kept in fields so the garbage collector does not collect them
    /// while native code still calls them.
    /// </summary>
    private SlTraceSvcWrapperNewState m_OnNewState;

    private SlTraceSvcWrapperNewXmlData m_OnNewXmlData;

    private SlTraceSvcWrapperNewBinData m_OnNewBinData;

    private SlTraceSvcWrapperDataCollectionFinshed m_OnFinished;

    /// <summary>
    /// Native session event delegates; they must stay referenced for as long as the session is
    /// subscribed.
    /// </summary>
    private SlTraceSessEventsNewState m_TraceSessOnNewState;

    private SlTraceSessEventsNewXmlData m_TraceSessOnNewXmlData;

    private SlTraceSessEventsNewBinData m_TraceSessOnNewBinData;

    // IDisposable
    protected virtual unsafe void Dispose(bool disposing)
    {
        // Session objects are released in CleanUp; both paths then dispose the trace adapter.
        if (disposing)
            // Dispose, clean up managed objects
            CleanUp();
        // Dispose, clean up unmanaged objects  
        // free the pointer, nulled so a repeated dispose does not free it twice
        if (m_pSlTrace != null)
        {
            m_pSlTrace->Dispose();
            m_pSlTrace = null;
        }
    }

    /// <summary>
    /// IDisposable implementation. &lt;BR>
    /// Frees the used resources. &lt;BR> 
    /// &lt;BR>
    /// </summary>
    public void Dispose()
    {
        // Do not change this code. Put cleanup code in Dispose(ByVal disposing As Boolean) above.
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
}
