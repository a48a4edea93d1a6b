/*
 * Declares callback delegate signatures for progress, tool status, unmount, save, trace-session
 * and trace-service events, plus a status-code enum; the delegates taking pointers need an unsafe
 * context, and three bool parameters are marshalled as single bytes.
 */
using System;
using System.Resources;
using System.Runtime.InteropServices;



namespace TelriVio
{
	public unsafe delegate void SlProgress(int iProgressPercent);

	public unsafe delegate void SlToolStatusChanged(ToolInfo[] toolInfo);

	public unsafe delegate void SlProvideBlockTransferData(int error);

	public unsafe delegate void SlUnmounted(string mountedPath);

    public unsafe delegate void SlSaveProgress(int percentage);

    public unsafe delegate void SlTraceSessEventsNewState( TraceSessStateEnum SessionState, SlTraceErrEnum Error );

    /// <summary>
    /// The U1 attribute marshals MoreData as a one-byte boolean rather than the default four-byte
    /// form when the delegate crosses into native code.
    /// </summary>
    public unsafe delegate void SlTraceSessEventsNewXmlData(QString* DataXML, [MarshalAs(UnmanagedType.U1)] bool MoreData);
    
    public unsafe delegate void SlTraceSessEventsNewBinData(uint NumIntervals, QString* FrameXml, QString* SignalXml, acf* Intervals, ach* SignalIds, acj* Datums, acf* ErrIntervals, acl* ErrCodes, [MarshalAs(UnmanagedType.U1)] bool MoreData);

	public unsafe delegate void SlTraceSvcWrapperNewState(int state, int error);

	public unsafe delegate void SlTraceSvcWrapperNewXmlData(string xmlData);

	/// <summary>
	/// Takes strings and managed arrays where the session-level binary delegate takes pointers.
	/// </summary>
	public unsafe delegate void SlTraceSvcWrapperNewBinData(string xmlHeader, string xmlSignals, double[] timestamps, byte[][] signalIds, object[][] datums, double[] errorTimestamps, int[] errorCodes);

    public unsafe delegate void SlTraceSvcWrapperDataCollectionFinshed();

    /// <summary>
    /// Each value from 0 to 15 appears exactly once, listed out of numeric order, so the explicit
    /// numbers, not the listing order, fix each member's value.
    /// </summary>
    public enum StatusType
    {
        EntryListCompleted = 15,
		ModifiedGUDs = 14,
		AskNewAbsFile = 13,
		AskNckVersionType = 12,
		AskEvent = 11,
		AskReadArchive = 10,
		AskOverwrite = 9,
		Descriptionwarning = 8,
		Error = 7,
		Info = 6,
		Canceled = 4,
		InputListCompleted = 3,
		ListCompleted = 2,
		Completed = 1,
		Nothing = 0,
		Progress = 5,
    }

	public unsafe delegate void TripSvcStatusChanged([MarshalAs(UnmanagedType.U1)] bool isRecording);
	
}
