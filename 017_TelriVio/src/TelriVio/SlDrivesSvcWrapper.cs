using System;
using System.Threading;

namespace TelriVio
{

/// <summary>
/// Handler delegate to receive new data after an onNewPipeData() call by the wrapper &lt;BR>
/// on this interface. &lt;BR>
/// &lt;BR>
/// </summary>
public unsafe delegate void OnNewPipeDataDelegate(QByteArray* data, bool eof);

/// <summary>
/// Raw progress callback from the native drives service; the QString pointers are valid only during
/// the call, so copy them before it returns.
/// </summary>
public unsafe delegate void OnSaveProgressDelegate(SlQMdDlgTextEnum p0, QString* p1, QString* p2);

/// <summary>
/// Values are explicit because they must match the native drive type codes; values in the gaps are
/// not named.
/// </summary>
public enum SlDriveType
{
    TYPE_CU = 2,
    TYPE_COM = 3,
    TYPE_DC = 4,
    TYPE_LM = 5,
    IO_COMP = 7
}

/// <summary>
/// Managed copy of one drive object; which fields are meaningful depends on m_lDriveType.
/// </summary>
public class SlDriveObject
{
    public SlDriveType m_lDriveType;
    // TYPE_CU | TYPE_COM | TYPE_DC | TYPE_LM | IO_COMP
    public int m_lDrvHandle;

    // Common to TYPE_CU, TYPE_DC
    public int m_lBusAddr;
    public int m_lSlaveAddr;

    // Common to all types nxt. 5.1 reference
    public int m_lDoId;
    public int m_lDoTypeId;
    public string m_szDoName;
    public int m_lAxNr;
    public string m_szAxName;
}

/// <summary>
/// One port of a topology component and the component it connects to.
/// </summary>
public class TopologyComponentPort
{
    public int portNo;
    public int targetComponentId;
    public bool bNxConnection;
    public string targetDriveObjName;
}

/// <summary>
/// Managed copy of one component in the drive topology, including identity, firmware versions and
/// ports.
/// </summary>
public class TopologyComponent
{
    public int id;
    public string name;
    public int type;
    public int properties;
    public string mlfb;
    public string envelopeMlfb;
    public string axisName;
    public int axisNo;
    public string driveObjName;
    public int driveObjId;
    public int driveObjTypeId;
    public string hwSerialNo;
    public string hwVersion;
    public int nodeIdIndex;
    public string nodeIdSerialNo;
    public int nodeIdManufacturer;
    public int nodeIdDqNo;
    public int nodeIdVersion;
    public string futureProperties;
    public int epromVersion;
    public int firmwareVersion;
    public int firmwareCardVersion;
    public int compareMode;
    public int state;
    public TopologyComponentPort[] ports;
}

/// <summary>
/// Snapshot of the drives readiness for configuration; read it only through
/// getDrivesReadyForConfigState so the fields stay consistent.
/// </summary>
public class DrivesReadyForConfigState
{
    public bool DataValid;
    public bool FirmwareUpdateCuLinkSlavesActive;
    public bool FirmwareUpdateDriveClickComponentsActive;
    public int FirmwareUpdateProgress;
}

/// <summary>
/// Drives service client helper class. &lt;BR>
/// &lt;BR>
/// </summary>
public partial class SlDrivesSvcWrapper : IDisposable
{
    /// <summary>
    /// Native service objects owned by this wrapper; the finalizer path frees each one and nulls
    /// it.
    /// </summary>
    private unsafe SlQMd* m_pSlQMd;
    private unsafe SlDrivesSvcCb* m_pSlQMdCb;

    private string m_sServer;

    private SlSaveProgress m_dSaveProgress;
    private OnSaveProgressDelegate m_dSaveProgressManaged;

    private unsafe SlSnxTopoAdapter* m_pTopoAdapter;
    readonly private DrivesReadyForConfigState m_DrivesReadyForConfigState;
    /// <summary>
    /// Serializes access to m_DrivesReadyForConfigState between callbacks and callers.
    /// </summary>
    private Mutex m_Mutex;

    /// <summary>
    /// Reset NxReadyForConfigState member variable. &lt;BR>
    /// &lt;BR>
    /// </summary>
    public void resetDrivesReadyForConfigState()
    {
        // The mutex is not released in a finally block, so code added between WaitOne and
        // ReleaseMutex must not throw.
        m_Mutex.WaitOne();
        {
            m_DrivesReadyForConfigState.DataValid = false;
            m_DrivesReadyForConfigState.FirmwareUpdateCuLinkSlavesActive = false;
            m_DrivesReadyForConfigState.FirmwareUpdateDriveClickComponentsActive = false;
            m_DrivesReadyForConfigState.FirmwareUpdateProgress = 0;
        }
        m_Mutex.ReleaseMutex();
    }

    /// <summary>
    /// Returns a copy taken under the mutex, so the caller gets a consistent set of fields that
    /// later updates do not change.
    /// </summary>
    public DrivesReadyForConfigState getDrivesReadyForConfigState()
    {
        var lippReadyTemp = new DrivesReadyForConfigState();
        m_Mutex.WaitOne();
        {
            var ready = m_DrivesReadyForConfigState;
            lippReadyTemp.DataValid = ready.DataValid;
            lippReadyTemp.FirmwareUpdateCuLinkSlavesActive = ready.FirmwareUpdateCuLinkSlavesActive;
            lippReadyTemp.FirmwareUpdateDriveClickComponentsActive = ready.FirmwareUpdateDriveClickComponentsActive;
            lippReadyTemp.FirmwareUpdateProgress = ready.FirmwareUpdateProgress;
        }
        m_Mutex.ReleaseMutex();
        return lippReadyTemp;
    }

    // Cleanup
    // IDisposable
    protected virtual unsafe void Dispose(bool disposing)
    {
        // The managed path cleans up through CleanUp first; both paths then free the raw native
        // pointers.
        if (disposing)
            // Dispose, clean up managed objects
            CleanUp();
        {
            // Dispose, clean up unmanaged objects
            // free the pointers
            if (m_pSlQMd != null)
            {
                // Each pointer is nulled after being freed so a repeated dispose does not free it
                // twice.
                NativeHalf.FreeSlQMd(m_pSlQMd);
                m_pSlQMd = null;
            }

            if (m_pSlQMdCb != null)
            {
                NativeHalf.FreeSlDrivesSvcCb(m_pSlQMdCb);
                m_pSlQMdCb = null;
            }

            if (m_pTopoAdapter != null)
            {
                NativeHalf.FreeSlSnxTopoAdapter(m_pTopoAdapter);
                m_pTopoAdapter = null;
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
        GC.SuppressFinalize(this);
    }
}
}
