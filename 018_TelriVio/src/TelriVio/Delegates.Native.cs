/*
 * Unsafe callback signatures that pass pointers to native structures and strings. For that reason
 * they must be declared and invoked in an unsafe context.
 */
namespace TelriVio
{
    using System.Runtime.InteropServices;

    public unsafe delegate void OnCapProgressDelegate(int iPercent, QDateTime* timestamp);
    public unsafe delegate void OnDataChangedDelegate(SlCapErrorEnum eError, QVariant* vData, SlCapSupplementInfo* supplement);
    public unsafe delegate void OnSaveProgressDelegate(SlQMdDlgTextEnum A_0, QString* A_1, QString* A_2);
    /// <summary>
    /// MoreData is marshaled as one byte, and the pointer types aky, akz, ala and alb are used as
    /// they stand.
    /// </summary>
    public unsafe delegate void SlTraceSessEventsNewBinData(uint NumIntervals, QString* FrameXml, QString* SignalXml, aky* Intervals, akz* SignalIds, ala* Datums, aky* ErrIntervals, alb* ErrCodes, [MarshalAs(UnmanagedType.U1)] bool MoreData);
    public unsafe delegate void SlTraceSessEventsNewXmlData(QString* DataXML, [MarshalAs(UnmanagedType.U1)] bool MoreData);
}
