using System;

namespace TelriVio
{

/// <summary>
/// One alarm source reported by the alarm service, as copied out of the native source list.
/// </summary>
public class SlSource
{
    public int id;
    public string name;
}

/// <summary>
/// Managed copy of one alarm or event block; the fields hold the native values unchanged, so
/// states, priorities and categories keep the service's numbering.
/// </summary>
public class SlAlarm
{
    public int id;
    public string message;
    public System.DateTime timeStamp;
    public int sourceId;
    public int instance;
    public int alarmState;
    public int priority;
    public int quality;
    public string[] @params;
    public int location;
    public string comment;
    public string helpFile;
    public int category;
    public int cancelGroup;
    public int clearInfo;
}

/// <summary>
/// Reads the alarm sources the server supports once at construction and keeps a managed copy for
/// filtering incoming events.
/// </summary>
internal class SlAlarmHelper : IDisposable
{
    private SlSource[] m_Sources;

    public SlAlarmHelper()
    {
        int len;
        int i;
        var status = new SlError();
        slActiveAlarmSvcClass ApiInterface = new slActiveAlarmSvcClass();

        unsafe
        {
            tag_slAaSvcListSources tag = new tag_slAaSvcListSources();

            try
            {
                // The native list must be released in the finally block even when the query fails,
                // otherwise the buffer allocated by sourcelist leaks.
                ApiInterface.sourcelist(ref tag, ref status);
                // On an error the constructor returns early with an empty source list, so
                // CompliesToServerSpec rejects every event.
                if (status.type != (int)SlResponse.SL_NO_ERROR)
                {
                    m_Sources = new SlSource[0];
                    return;
                }

                // The count comes from the native block; psSources is read as a contiguous array
                // of exactly that many entries.
                len = tag.lNrOfSources;
                m_Sources = new SlSource[len];
                for (i = 0; i < len; i++)
                {
                    m_Sources[i] = new SlSource();
                    m_Sources[i].id = (tag.psSources + i)->lId;
                    // Names are marshalled into managed strings here because the native buffer is
                    // freed right after the loop.
                    m_Sources[i].name = (tag.psSources + i)->strName.Marshal();
                }
            }
            finally
            {
                ApiInterface.free_sourcelist(ref tag);
            }
        }
    }

    /// <summary>
    /// Check if a message matches the filter criteria of the server. &lt;BR>
    /// &lt;BR>
    /// Only messages containing parameters to supported alarm sources are passed to &lt;BR>
    /// a client from the server. This function could be use to check a message before &lt;BR>
    /// passing it to the convert to string function for example. &lt;BR>
    /// &lt;BR>
    /// Supported sources are queried after opening this interface and stored in the &lt;BR>
    /// helper class. &lt;BR>
    /// &lt;BR>
    /// </summary>
    /// <param name="e">Message block</param>
    /// <returns>bool result if the message matches the filter criteria of the server</returns>
    public unsafe bool CompliesToServerSpec(SlAeEvent* e)
    {
        int i;

        var retVal = false;

        // A linear search is enough because the source list is short; with no sources every event
        // is rejected.
        for (i = 0; i < m_Sources.Length; i++)
            if (m_Sources[i].id == e->lSource)
            {
                retVal = true;
                break;
            }

        return retVal;
    }

    // IDisposable
    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
} // end class SlAlarmHelper
} // end namespace
