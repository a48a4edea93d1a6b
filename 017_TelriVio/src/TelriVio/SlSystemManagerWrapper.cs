using System;

namespace TelriVio
{

/// <summary>
/// The order matters because the values are implicit: NotSpecified is 0 and every later member
/// counts up from it.
/// </summary>
public enum SetupArchiveComponent
{
    NotSpecified,
    Ncu,
    NcuAndCompensationData,
    Plc,
    CompileCycles,
    DrivesBinary,
    DrivesAscii,
    Hmi
}

public partial class SlSystemManagerWrapper : IDisposable
{
    /// <summary>
    /// Native system manager owned by this wrapper; it must be freed through
    /// SlSystemManagerAdapterClass.
    /// </summary>
    private unsafe SlSmSystemManagerAdapter* m_pSystemManager;

    // Cleanup
    // IDisposable
    protected virtual unsafe void Dispose(bool disposing)
    {
        // The managed path cleans up through CleanUp first; both paths then free the native
        // adapter.
        if (disposing)
            // Dispose, clean up managed objects
            CleanUp();
        // Dispose, clean up unmanaged objects
        // free the pointer
        if (m_pSystemManager != null)
        {
            SlSystemManagerAdapterClass mySlSystemManagerAdapter = new SlSystemManagerAdapterClass();

            unsafe
            {
                mySlSystemManagerAdapter.freeSystemManager(m_pSystemManager);
            }

            // Nulled so a repeated dispose does not free the adapter twice.
            m_pSystemManager = null;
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
