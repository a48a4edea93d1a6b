// Stands for the NC device's native C++/Qt types that the TelriVio wrappers only hold pointers to (no members are called).

public struct DataSvcCapCb { }
public struct NodeInfo { }
public struct NodeInfoExtList { }
public struct NodeInfoList { }
public struct QByteArray { }
public struct QStringList { }
public struct SlAeEventList { }
public struct SlAeSvcAlarmSourceCb { }
public struct SlAeSvcAlarmlistCb { }
public struct SlArchiveNotifierCb { }
public struct SlArchiveSvc { }
public struct SlArchiveSvcCb { }
public struct SlArchiveSvcNotifier { }
public struct SlAstServiceCb { }
public struct SlCap { }
public struct SlCapAdviseResultVector { }
public struct SlDrivesSvcCb { }
public struct SlErrorArray { }
public struct SlEventListCb { }
public struct SlEventsCb { }
public struct SlFileSvcCb { }
public struct SlFileSvcEx { }
public struct SlQMd { }
public struct SlQMdList { }
public struct SlSmSystemManagerAdapter { }
public struct SlSnxTopoAdapter { }
public struct SlSpDescriptionWarning { }
public struct SlSpError { }
public struct SlSpErrorVector { }
public struct SlSpInfo { }
public struct SlToolInfoVector { }
public struct SlToolMngmntSvc { }
public struct SlToolMngmntSvcWrapperCb { }
public struct SlTraceSessConn { }
public struct SlTraceSessEvents { }
public struct SlTripSvcWrapperCb { }
public struct acf { }
public struct ach { }
public struct acj { }
public struct acl { }

public enum SLACX_AREA { }
public enum SLLIST_ENUM { }
public enum SlQMdDlgTextEnum { }
public enum SlSpArchiveType_Enum { }
public enum SlSpFunctionCall_Enum { }
public enum SlSpFunctionId_Enum { }

public struct ISlNewToolInfoCb { }
public struct tag_slAeEvent { }
/// <summary>One native alarm event; the wrappers read its source id.</summary>
public struct SlAeEvent { public int lSource; }
/// <summary>Native trace adapter; Dispose releases nothing here.</summary>
public struct SlTraceAdapter { public void Dispose() { } }
/// <summary>Native trip recorder service; Dispose releases nothing here.</summary>
public struct SlTrp { public void Dispose() { } }
/// <summary>Native AST session service; freeAstOASession releases nothing here.</summary>
public struct I_AstOASessionService { public void freeAstOASession() { } }

/// <summary>Native system manager adapter factory.</summary>
public class SlSystemManagerAdapterClass { public unsafe void freeSystemManager(SlSmSystemManagerAdapter* p) { } }
