using System;

namespace TelriVio
{
/// <summary>
/// Raw native event list callback; the int argument is passed through from the service unchanged.
/// </summary>
public delegate void OnEventListChangedDelegate(int count);

/// <summary>
/// Handler delegate to receive a eventlist changed on the EventList service interface. &lt;BR>
///  &lt;BR>
/// </summary>
public delegate void SlEventListChanged();

/// <summary>
/// Raw callback with the native event list; the pointer is valid only during the call, so copy the
/// events before it returns.
/// </summary>
public unsafe delegate void OnNewEventsDelegate(SlAeEventList* p0);

/// <summary>
/// Handler delegate to receive new events on the EventList service interface. &lt;BR>
/// This delegate is the same for AlarmWrapper, thus not required here. &lt;BR>
///  &lt;BR>
/// </summary>
public delegate void SlNewEvents(SlAlarm[] newEvents);

/// <summary>
/// EventList service context helper class, common data for all threads. &lt;BR>
///  &lt;BR>
/// </summary>
public partial class SlEventListWrapper : IDisposable
{
    /// <summary>
    /// The list-changed and new-events paths have separate mutexes, so one callback does not block
    /// the other.
    /// </summary>
    private System.Threading.Mutex m_EventListMutex;

    // required for thread synchronization
    private SlEventListChanged m_EventListDelegate;

    // save the delegate, otherwise its gets cleaned up by the CG
    private System.Threading.Mutex m_EventsMutex;

    // required for thread synchronization
    private SlNewEvents m_EventsDelegate;

    // save the delegate, otherwise its gets cleaned up by the CG
    // data for the actual eventlist
    private SlSource[] m_Sources;
    private unsafe SlEventListCb *m_pEventListCb;
    private unsafe SlEventsCb *m_pEventsCb;
    /// <summary>
    /// Native event block array; it is freed through the alarm service, and m_nEventCount holds its
    /// length.
    /// </summary>
    private unsafe SlAeEventList *m_aEventList;
    private int m_nEventCount;
    private string m_Server;

    private readonly SlAlarmHelper m_AlarmHelper;
    private OnEventListChangedDelegate m_OnEventListChangedDelegate;
    private OnNewEventsDelegate m_OnNewEventsDelegate;

    /// <summary>
    /// On dispose the managed path runs CleanUp and then always disposes the helper; the finalizer
    /// path frees the native event array, and so does the managed path after it.
    /// </summary>
    protected virtual unsafe void Dispose(bool disposing)
    {
        if (disposing)
            // Dispose, clean up managed objects
            try
            {
                CleanUp();
            }
            finally
            {
                m_AlarmHelper.Dispose();
            }
        {
            // Dispose, clean up unmanaged objects
            // free the pointers
            if (m_aEventList != null)
            {
                slActiveAlarmSvcClass slActiveAlarmSvcClass = new slActiveAlarmSvcClass();
                // The array must go back through the service that allocated it; the pointer is
                // nulled so it is not freed twice.
                slActiveAlarmSvcClass.free_alarm_eventblock_array((tag_slAeEvent *)m_aEventList);
                m_aEventList = null;
            }
        }
    }

    public void Dispose()
    {
        // Do not change this code. Put cleanup code in Dispose(ByVal disposing As Boolean) above.
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
}
