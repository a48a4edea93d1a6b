/*
 * Declares the tool action values, the ToolInfo record and a native callback delegate, and tears
 * down the wrapper's native tool management objects. cleanUp first unadvises the callback from the
 * service if a client handler is registered, drops the managed delegates, then destructs and
 * deletes the callback object and after it the service, nulling each pointer so a second call
 * finds nothing left to free. Dispose chooses one release path from the disposing flag.
 */
using System;

namespace TelriVio
{
public enum ToolAction
{
    eACTION_UNKNOWN,
    eACTION_GETINFO,
    eACTION_GETINFO_FVF,
    eACTION_GETINFO_IQ,
    eACTION_REMOVE_NO_RELOC,
    eACTION_PRESELECT_THEN_LOAD,
    eACTION_LOAD,
    eACTION_PRESELECT,
    eACTION_UPDOWN_NO_RELOC,
    eACTION_UNLOAD,
    eACTION_EXCHANGE_THEN_LOAD,
    eACTION_REMOVE,
    eACTION_UNLOAD_TO_DISCHARGE,
    eACTION_LOAD_FROM_DISCHARGE,
    eACTION_ENUM_BEFORE_LOAD,
    eACTION_ENUM_BEFORE_UPDOWN,
    eACTION_ENUM_BEFORE_REMOVE,
    eACTION_ENUM_BEFORE_UNLOAD,
    eACTION_ENUM_BEFORE_PRESELECT_REMOVE_THEN_LOAD,
    eACTION_ENUM_BEFORE_PRESELECT_REMOVE_NO_RELOC
}

public class ToolInfo
{
    public ToolAction action;
    public string toolIdent;
    public int duploNo;
    public int tNo;
}

public unsafe delegate void OnNewToolInfoDelegate(SlToolInfoVector* p0);

/// <summary>
/// Tool management service helper class. &lt;BR>
/// &lt;BR>
/// </summary>
public partial class SlToolMngmntSvcWrapper : IDisposable
{
    private unsafe SlToolMngmntSvc* m_pSlToolMngmntSvc;
    private unsafe SlToolMngmntSvcWrapperCb* m_pSlToolMngmntSvcWrapperCb;
    private OnNewToolInfoDelegate m_OnNewToolInfoDelegate;
    private SlToolStatusChanged m_ToolStatusChangedClientCB;

    private unsafe void cleanUp()
    {
        // detach the callback from the service
        if (m_ToolStatusChangedClientCB != null)
            NativeHalf.UnadviseNewToolInfo(m_pSlToolMngmntSvc, (ISlNewToolInfoCb*)m_pSlToolMngmntSvcWrapperCb);
        // Cleared even when it was already null, so a repeated cleanUp never unadvises a second
        // time.
        m_ToolStatusChangedClientCB = null;

        m_OnNewToolInfoDelegate = null;

        SlToolMngmntSvcWrapperCb* pCallback = m_pSlToolMngmntSvcWrapperCb;
        if (pCallback != null)
        {
            // Destruct runs the native destructor and delete then frees the memory; the field is
            // cleared only after both have run.
            NativeHalf.DestructSlToolMngmntSvcWrapperCb(pCallback);
            NativeHalf.delete(pCallback);
            m_pSlToolMngmntSvcWrapperCb = null;
        }

        SlToolMngmntSvc* pService = m_pSlToolMngmntSvc;
        if (pService != null)
        {
            NativeHalf.DestructSlToolMngmntSvc(pService);
            NativeHalf.delete(pService);
            m_pSlToolMngmntSvc = null;
        }
    }

    // IDisposable
    protected virtual void Dispose(bool disposing)
    {
        // The branches are exclusive: Dispose(true) runs only ReleaseManagedResources, and the
        // finalizer path runs only ReleaseUnmanagedResources.
        if (disposing)
            // Dispose, clean up managed objects
            ReleaseManagedResources();
        else
            // Dispose, clean up unmanaged objects
            ReleaseUnmanagedResources();
    }

    /// <summary>
    /// IDisposable implementation. &lt;BR>
    /// Frees the used resources. &lt;BR> 
    /// &lt;BR>
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
}
