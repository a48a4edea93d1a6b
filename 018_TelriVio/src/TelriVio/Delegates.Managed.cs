/*
 * Callback signatures whose parameters are all managed types, such as strings, arrays, enums and
 * ints, so none of them needs unsafe code. The bool parameters are marshaled as one-byte values,
 * which sets their width when these delegates cross into native code.
 */
namespace TelriVio
{
    using System.Runtime.InteropServices;

    public delegate void SlAlarmlistChanged();

    public delegate void SlArchiveCanceled();

    public delegate void SlArchiveEntries(string[] entries);

    public delegate void SlArchiveNewStatus(ArchiveWrapperStatus status);

    /// <summary>
    /// A_0, A_1 and A_2 are used as the names stand, and A_1 is marshaled as a single byte.
    /// </summary>
    public delegate void SlArchiveNotification(ArchiveAction A_0, [MarshalAs(UnmanagedType.U1)] bool A_1, string A_2);

    public delegate void SlAstServiceMcpRequest(int requestType, int channelNo);

    public delegate void SlCanceled(int nRequestId);

    public delegate void SlCompleted(int nRequestId);

    public delegate void SlEventListChanged();

    public delegate void SlListCompleted(string[] paths, int error);

    public delegate void SlMounted(string mountedPath);

    public delegate void SlMultiFuncCompleted(int requestId, int[] errors, string[] paths);

    public delegate void SlNewBlockTransferData(byte[] data);

    public delegate void SlNewEvents(SlAlarm[] newEvents);

    public delegate void SlProgress(int iProgressPercent);

    public delegate void SlProvideBlockTransferData(int error);

    public delegate void SlSaveProgress(int percentage);

    public delegate void SlToolStatusChanged(ToolInfo[] toolInfo);

    public delegate void SlTraceSvcWrapperDataCollectionFinshed();

    /// <summary>
    /// Each parameter is a whole managed array or string, so one call delivers a complete batch of
    /// headers, timestamps, signal ids, values and errors.
    /// </summary>
    public delegate void SlTraceSvcWrapperNewBinData(string xmlHeader, string xmlSignals, double[] timestamps, byte[][] signalIds, object[][] datums, double[] errorTimestamps, int[] errorCodes);

    public delegate void SlTraceSvcWrapperNewState(int state, int error);

    public delegate void SlTraceSvcWrapperNewXmlData(string xmlData);

    public delegate void SlUnmounted(string mountedPath);

    /// <summary>
    /// isRecording is marshaled as a single byte, the same as the bool parameter of
    /// OnStatusChangedDelegate.
    /// </summary>
    public delegate void TripSvcStatusChanged([MarshalAs(UnmanagedType.U1)] bool isRecording);
}
