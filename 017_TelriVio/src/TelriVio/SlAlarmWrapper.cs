using System;

namespace TelriVio
{

/// <summary>
/// Signature of the managed handler the native alarm list callback invokes.
/// </summary>
public delegate void OnAlarmlistChangedDelegate();

/// <summary>
/// Handler delegate to receive a alarmlist changed on the Alarm service interface. &lt;BR>
///  &lt;BR>
/// </summary>
public delegate void SlAlarmlistChanged();

/// <summary>
/// Alarm service context helper class, common data for all threads. &lt;BR>
///  &lt;BR>
/// </summary>
public partial class SlAlarmWrapper : IDisposable
{
    /// <summary>
    /// Guards the alarm list and the delegate against concurrent access from the native callback
    /// thread.
    /// </summary>
    private System.Threading.Mutex m_Mutex;
    // required for thread synchronization

    // structure containty an array of SlAlarm
    private SlAlarmlistChanged m_Delegate;
    // save the delegate, otherwise its gets cleaned up by the CG
    // data for the actual alarmlist
    private SlSource[] m_Sources;
    private unsafe SlAeSvcAlarmlistCb *m_pAeAlarmlistCb;
    private unsafe SlAeEventList *m_aAlarmlist;
    private unsafe SlAeSvcAlarmSourceCb *m_pAlarmSource;
    private string m_Server;

    private readonly SlAlarmHelper m_AlarmHelper;
    private OnAlarmlistChangedDelegate m_OnAlarmlistChangedDelegate;

    /// <summary>
    /// On dispose the managed path runs CleanUp and then always disposes the helper; the finalizer
    /// path frees the native event block array, and so does the managed path after it.
    /// </summary>
    protected virtual unsafe void Dispose(bool disposing)
    {
        if (disposing)
            // Dispose, clean up managed objects
            try
            {
                // free api objects
                CleanUp();
            }
            finally
            {
                m_AlarmHelper.Dispose();
            }
        {
            // Dispose, clean up unmanaged objects
            // free the pointer
            if (m_aAlarmlist != null)
            {
                slActiveAlarmSvcClass slActiveAlarmSvcClass = new slActiveAlarmSvcClass();
                // The array must go back through the same service that allocated it; the pointer
                // is nulled so a second pass does not free it twice.
                slActiveAlarmSvcClass.free_alarm_eventblock_array((tag_slAeEvent *)m_aAlarmlist);
                m_aAlarmlist = null;
            }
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
        // Finalization is suppressed because Dispose(true) has already released the native objects (CleanUp, then the event block array).
        GC.SuppressFinalize(this);
    }
}
}
