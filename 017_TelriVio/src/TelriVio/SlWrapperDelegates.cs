/*
 * Declares enums and delegate signatures shared by the data, archive, file and data access service
 * wrappers. The unsafe delegates take raw pointers to native types such as QString, QStringList or
 * NodeInfo, while the Sl-prefixed ones carry managed strings, arrays or enum values instead. Many
 * archive and file callbacks take a request id as their first parameter.
 */
using System;

namespace TelriVio
{

/// <summary>
/// Each member has an explicit value from 0 to 17, so reordering or inserting members does not
/// shift the existing numbers.
/// </summary>
public enum ArchiveAction
{
    SLSP_FI_NONE = 0,
    SLSP_FI_CREATEARCHIVEINPUT = 1,
    SLSP_FI_CREATEARCHIVE = 2,
    SLSP_FI_CREATEARCHIVEFROMSELECTION = 3,
    SLSP_FI_CREATEPLCUPGARCHIVE = 4,
    SLSP_FI_READARCHIVE = 5,
    SLSP_FI_CONVERTTREETOARCHIVE = 6,
    SLSP_FI_CONVERTARCHIVETOTREE = 7,
    SLSP_FI_READARCHIVETREE = 8,
    SLSP_FI_CREATEARCHIVETREE = 9,
    SLSP_FI_CREATEARD = 10,
    SLSP_FI_MERGEARD = 11,
    SLSP_FI_GETARCHIVEENTRIES = 12,
    SLSP_FI_DELETETREEENTRIES = 13,
    SLSP_FI_ANALYSEJOBLIST = 14,
    SLSP_FI_EXECUTEJOBLIST = 15,
    SLSP_FI_LOADPTETOPLC = 16,
    SLSP_FI_CREATEPTARCHIVE = 17
}

/// <summary>
/// Undefined is 0, the value an unassigned field of this enum type holds by default.
/// </summary>
public enum ArchiveTypeWrapper
{
    Undefined = 0,
    Setup = 1,
    PlcUpgrade = 2,
    Papertype = 3,
    Standard = 4,
    Other = 5
}

// Data service
public delegate void DataSvcWrapperCallback(ValueType guid, DataSvcItem item, DataSvcStatusWrapper status);

/// <summary>
/// Array form of DataSvcWrapperCallback: one guid with arrays of items and statuses.
/// </summary>
public delegate void DataSvcWrapperMultiCallback(ValueType guid, DataSvcItem[] items, DataSvcStatusWrapper[] Status);

// Archive service
public delegate void OnAskEventArchiveSvcDelegate(int lRequestID, int lQuestionId);

/// <summary>
/// Declared unsafe because rstrInfo is a raw QString pointer; code must be in an unsafe context to
/// invoke or implement it.
/// </summary>
public unsafe delegate void OnAskNckVersionTypeArchiveSvcDelegate(int lRequestID, int lNr, QString* rstrInfo);

public unsafe delegate void OnAskNewAbsFileArchiveSvcDelegate(int lRequestID, QString* rstrCurAbsFile);

public unsafe delegate void OnAskOverwriteArchiveSvcDelegate(int lRequestID, QString* rstrDestination);

public unsafe delegate void OnAskReadArchiveArchiveSvcDelegate(int lRequestID, SlSpArchiveType_Enum enumArchiveType, QString* rstrInfo);

public delegate void OnCanceledArchiveSvcDelegate(int lRequestID);

public delegate void OnCompletedArchiveSvcDelegate(int lRequestID, int lRetCode);

public unsafe delegate void OnDescriptionwarningArchiveSvcDelegate(int lRequestID, SlSpDescriptionWarning* rWarning);

public unsafe delegate void OnEntryListCompletedArchiveSvcDelegate(int lRequestID, SlSpArchiveType_Enum enumArchiveType, QStringList* rstrEntryList, int lRetCode);

public unsafe delegate void OnErrorArchiveSvcDelegate(int lRequestID, SlSpError* rError);

public unsafe delegate void OnInfoArchiveSvcDelegate(int lRequestID, SlSpInfo* rInfo);

public unsafe delegate void OnInputListCompletedArchiveSvcDelegate(int lRequestID, QStringList* rstrInputList, int lRetCode);

public unsafe delegate void OnListCompletedArchiveSvcDelegate(int lRequestID, SlSpErrorVector* rErrorVec, int lRetCode);

public unsafe delegate void OnModifiedGUDsArchiveSvcDelegate(int lRequestID, QStringList* rstrGudList);

/// <summary>
/// Unlike the other archive callbacks it has no request id; it reports a call state, a function id
/// and an info string.
/// </summary>
public unsafe delegate void OnNotifyDelegate(SlSpFunctionCall_Enum enumCallState, SlSpFunctionId_Enum enumFunctionId, QString* rstrInfo);

public unsafe delegate void OnProgressArchiveSvcDelegate(int lRequestID, int lPercentage, QString* rstrInput);

public delegate void SlArchiveCanceled();

public delegate void SlArchiveEntries(string[] entries);

public delegate void SlArchiveNewStatus(ArchiveWrapperStatus status);

/// <summary>
/// Managed notification that takes an ArchiveAction, a bool and a string.
/// </summary>
public delegate void SlArchiveNotification(ArchiveAction p0, bool p1, string p2);

// File service
public unsafe delegate void OnAskOverwriteDelegate(int nRequestId, NodeInfo* rSrcNode, NodeInfo* rDestNode);

public delegate void OnCanceledDelegate(int nRequestId);

public delegate void OnCompletedDelegate(int nRequestId, int errCode);

/// <summary>
/// File service callbacks that carry an errCode take it as the last parameter, after the request id
/// and any result data.
/// </summary>
public unsafe delegate void OnErrorListCompletedDelegate(int lRequestId, SlErrorArray* rErrorArray, int errCode);

public unsafe delegate void OnListCompletedDelegate(int nRequestId, NodeInfoList* rNodes, int errCode);

public unsafe delegate void OnListExtCompletedDelegate(int nRequestId, NodeInfoExtList* rNodes, int errCode);

public unsafe delegate void OnMountedDelegate(QString* strLogicalPath);

public unsafe delegate void OnUnmountedDelegate(QString* strLogicalPath);

public delegate void OnProgressDelegate(int nRequestId, int nProgressDone);

public delegate void SlListCompleted(string[] paths, int error);

public delegate void SlMounted(string mountedPath);

/// <summary>
/// Carries the request id together with managed arrays of errors and paths.
/// </summary>
public delegate void SlMultiFuncCompleted(int requestId, int[] errors, string[] paths);

public delegate void SlNewBlockTransferData(byte[] data);

// Data access service
public unsafe delegate void OnCapProgressDelegate(int iPercent, QDateTime* timestamp);

/// <summary>
/// Data access callbacks that report an error pass an SlCapErrorEnum first, then native pointers
/// for the value and supplement data.
/// </summary>
public unsafe delegate void OnDataChangedDelegate(SlCapErrorEnum eError, QVariant* vData, SlCapSupplementInfo* supplement);

public unsafe delegate void OnMultiDataChangedDelegate(SlCapErrorEnum eError, SlCapAdviseResultVector* AdviseResultVector);

public unsafe delegate void OnPipeWriteReturnDelegate(SlCapErrorEnum eError, QDateTime* timestamp);

public unsafe delegate void OnSendPipeDataDelegate(QDateTime* timestamp);
}
