/*
 * Declares the delegate signatures for request-based file operations, archive service
 * notifications, alarm and tool events, pipe transfers and mount changes. Most take pointers to
 * native types such as QString, QStringList or the short-named structures, so they are unsafe.
 * Several pass an int request id first, which lets one handler sort callbacks by request. The
 * others carry only ints, enums or bools and can be used from safe code.
 */
using System;
using System.Runtime.InteropServices;
using CommonLibraryForNet;

namespace TelriVio
{
    #region Delegate Definitions

    /// <summary>
    /// These generic request callbacks report progress, completion and cancellation, each keyed by
    /// an int request id.
    /// </summary>
    public delegate void OnProgressDelegate(int nRequestId, int nProgressDone);
    public delegate void OnCompletedDelegate(int nRequestId, int errCode);
    public unsafe delegate void OnListCompletedDelegate(int nRequestId, xn* rNodes, int errCode);
    public unsafe delegate void OnListExtCompletedDelegate(int nRequestId, xo* rNodes, int errCode);
    public delegate void OnCanceledDelegate(int nRequestId);
    /// <summary>
    /// Both NodeInfo pointers are passed so a handler can compare the source and destination before
    /// an overwrite.
    /// </summary>
    public unsafe delegate void OnAskOverwriteDelegate(int nRequestId, NodeInfo* rSrcNode, NodeInfo* rDestNode);
    public unsafe delegate void OnErrorListCompletedDelegate(int lRequestId, xp* rErrorArray, int errCode);
    public unsafe delegate void OnNotifyDelegate(SlSpFunctionCall_Enum enumCallState, SlSpFunctionId_Enum enumFunctionId, QString* rstrInfo);
    public unsafe delegate void OnMultiDataChangedDelegate(SlCapErrorEnum eError, ux* AdviseResultVector);
    /// <summary>
    /// From here on, each archive service callback starts with lRequestID, and the result callbacks
    /// end with an int return code.
    /// </summary>
    public unsafe delegate void OnErrorArchiveSvcDelegate(int lRequestID, SlSpError* rError);
    public unsafe delegate void OnDescriptionwarningArchiveSvcDelegate(int lRequestID, SlSpDescriptionWarning* rWarning);
    public unsafe delegate void OnInfoArchiveSvcDelegate(int lRequestID, SlSpInfo* rInfo);
    public unsafe delegate void OnEntryListCompletedArchiveSvcDelegate(int lRequestID, SlSpArchiveType_Enum enumArchiveType, QStringList* rstrEntryList, int lRetCode);
    public unsafe delegate void OnListCompletedArchiveSvcDelegate(int lRequestID, ta* rErrorVec, int lRetCode);
    public delegate void OnCompletedArchiveSvcDelegate(int lRequestID, int lRetCode);
    public unsafe delegate void OnInputListCompletedArchiveSvcDelegate(int lRequestID, QStringList* rstrInputList, int lRetCode);
    public delegate void OnCanceledArchiveSvcDelegate(int lRequestID);
    public unsafe delegate void OnProgressArchiveSvcDelegate(int lRequestID, int lPercentage, QString* rstrInput);
    /// <summary>
    /// The Ask callbacks pass the request id along with a question id or information string.
    /// </summary>
    public unsafe delegate void OnAskReadArchiveArchiveSvcDelegate(int lRequestID, SlSpArchiveType_Enum enumArchiveType, QString* rstrInfo);
    public unsafe delegate void OnAskEventArchiveSvcDelegate(int lRequestID, int lQuestionId);
    public unsafe delegate void OnAskNckVersionTypeArchiveSvcDelegate(int lRequestID, int lNr, QString* rstrInfo);
    public unsafe delegate void OnAskOverwriteArchiveSvcDelegate(int lRequestID, QString* rstrDestination);
    public unsafe delegate void OnAskNewAbsFileArchiveSvcDelegate(int lRequestID, QString* rstrCurAbsFile);
    public unsafe delegate void OnModifiedGUDsArchiveSvcDelegate(int lRequestID, QStringList* rstrGudList);
    /// <summary>
    /// The parameters A_0 and the pointer types abk and amt are used as they stand.
    /// </summary>
    public unsafe delegate void OnNewEventsDelegate(abk* A_0);
    public unsafe delegate void OnNewToolInfoDelegate(amt* A_0);
    public delegate void OnAlarmlistChangedDelegate();
    public delegate void OnEventListChangedDelegate(int count);
    public delegate void McpRequestAstServiceDelegate(int lRequestID, int lChannelNo);
    /// <summary>
    /// isRecording is marshaled as a one-byte bool.
    /// </summary>
    public delegate void OnStatusChangedDelegate([MarshalAs(UnmanagedType.U1)] bool isRecording);

    /// <summary>
    /// Pipe data arrives as a QByteArray pointer, and the eof flag, marshaled as one byte, marks
    /// the final chunk.
    /// </summary>
    public unsafe delegate void OnNewPipeDataDelegate(QByteArray* data, [MarshalAs(UnmanagedType.U1)] bool eof);
    public unsafe delegate void OnSendPipeDataDelegate(QDateTime* timestamp);
    public unsafe delegate void OnPipeWriteReturnDelegate(SlCapErrorEnum eError, QDateTime* timestamp);
    public unsafe delegate void OnMountedDelegate(QString* strLogicalPath);
    public unsafe delegate void OnUnmountedDelegate(QString* strLogicalPath);

    /// <summary>
    /// It takes only two enums, so unlike the trace callbacks it needs no unsafe code.
    /// </summary>
    public delegate void SlTraceSessEventsNewState(TraceSessStateEnum SessionState, SlTraceErrEnum Error);

    #endregion Delegate Definitions
}
