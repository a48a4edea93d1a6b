// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Transfer.ScsFacade, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Transfer.ScsFacade
{
    public enum DownloadModes
    {
        DeltaDownload,
        Full,
        FullDownload = Full,
    }
    public partial interface IDelayProgress : global::Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiIL.IProgressService
    {
    }
    public partial interface IHmiIlNetworkAttributeAccess
    {
    }
    public partial interface IHmiScsClientSession
    {
        bool IsLoggedIn();
        bool Login(object messageHandler, object arg1);
        bool AbortFullDownload(object messageHandler);
        void Dispose();
    }
    public partial interface IMessageHandler
    {
        bool IsCanceled { get; }
        string Password { get; }
        void Handle(global::Siemens.Welrator.Hmi.Transfer.ScsFacade.ScsClientTransferMessageCode messageCode);
        void HandleOfflineDownloadMessages(global::Siemens.Welrator.Hmi.Transfer.ScsFacade.ScsClientTransferMessageCode messageCode);
        void HandleOfflineDownloadMessages(global::Siemens.Welrator.Hmi.Transfer.ScsFacade.ScsClientTransferMessageCode messageCode, string[] additionalTexts);
        void SetIsRoutedConnection(bool isRoutedConnection);
    }
    public partial interface IOMSAddress
    {
        bool S7Routing { get; }
        global::Siemens.Welrator.Hmi.Transfer.ScsFacade.IRemoteStationAddress RemoteStationAddress { get; }
        global::Siemens.Automation.OnlineAccess.OnlineInterface.IMediumAddress NextS7GatewayAddress { get; }
    }
    public partial interface IOmsClientSession
    {
        bool Logout(object arg0);
        bool Login(object arg0, global::System.Func<bool> rmCallback);
        bool IsLoggedIn { get; }
        bool TryGetClientSession(out global::Siemens.Automation.OMSPlus.Managed.ClientSession clientSource, global::Siemens.Welrator.Hmi.Transfer.ScsFacade.IMessageHandler messageHandler);
    }
    public partial interface IOmsConnectionHelper
    {
        string LocalOmsAddressString { get; }
        string RemoteOmsAddressString { get; }
        global::Siemens.Welrator.Hmi.Transfer.AddressType AddressType { get; }
        bool IsRoutedConnection { get; }
    }
    public partial interface IRemoteStationAddress
    {
        byte[] SubnetId { get; }
    }
    public partial class OmsClientSession : global::Siemens.Welrator.Hmi.Transfer.ScsFacade.IOmsClientSession
    {
        public virtual bool TryGetClientSession(out global::Siemens.Automation.OMSPlus.Managed.ClientSession clientSource, global::Siemens.Welrator.Hmi.Transfer.ScsFacade.IMessageHandler messageHandler) { clientSource = default; return default; }
    }
    public partial class OmsClientSessionLoginHelper
    {
        public OmsClientSessionLoginHelper() { }
        public OmsClientSessionLoginHelper(string localAddress, string remoteAddress, object addressType) { }
        public virtual bool Login(object arg0, object arg1, ref global::Siemens.Automation.OMSPlus.Managed.ClientSession omsClientSession, ref global::Siemens.Automation.BrowseOmsLib.Managed.Root omsRoot) { return default; }
    }
    public enum OmsReturnCode
    {
        ANY_OMS_ERROR,
        COMMUNICATION_LOST,
        OMS_TOO_MANY_SESSIONS,
        OMS_WARNING_NO_PARTNER,
        AQOMS_ERR_PARTNER_ENDED,
        OMS_PARTNER_ABORT,
        OMS_DEFAULT_ERROR,
        OMS_CONNECTION_LOST,
        OMS_TOO_MANYSESSIONS_ON_TARGET,
        OMS_OK,
    }
    public enum ScsClientTransferMessageCode
    {
        ScsClient_Failed_Login,
        ScsClient_Failed_ConnectionAddressInvalid,
        NotLoggedInCannotChangeDate,
        OSupdateStarted,
        OSupdateSucceeded,
        OSupdateFailed,
        OMS_SCS_DELTA_DOWNLOAD_RESTRICTION_FULL_DOWNLOAD_NECESSARY,
        OMS_SCS_DHCP_ENABLED_FULL_DOWNLOAD,
        OMS_SCS_NEW_IP_NOT_REACHABLE_FULL_DOWNLOAD,
        OMS_SCS_NEW_IP_NOT_REACHABLE_FULL_DOWNLOAD_ONPNIE,
        ScsClient_Warning_OSUpdateSkippedSincePCSImageMissing,
        ScsClient_Failed_PreparePCSImage,
        ScsClient_Failed_SignatureInvalid,
        ScsClient_Failed_SignatureExpired,
        ScsClient_Failed_SignatureCorrupted,
        ScsBackupStarted,
        ScsUpdateOSStarted,
        ScsUpdateOSSuccess,
        ScsUpdateOSFailed,
        ScsUpdateOSCanceled,
        DynamicTransferSourceProjectCorrupted,
        DynamicTransferWriteProtect,
        HMI_SECURETRANSFER_UNSECURETRANSFERFORFIRSTTIME,
        HMI_SECURETRANSFER_PASSWORD_EMPTY,
        HMI_SECURETRANSFERRESETPASSWORD_ERROR,
        HMI_SECURETRANSFERRESETPASSWORD_ERROR_REFRESH,
        HMI_UNSECURE_TRANSFER,
        HMI_SECURETRANSFER_ERROR,
        HMI_SECURETRANSFER_ON,
        HMI_TRANSFER_PROJECT_CHARACTERISTICS_MISSING,
        HMI_TRANSFER_NO_DELTA_FILES_AVAILABLE,
        HMI_TRANSFER_RDF_FILE_NOT_FOUND,
        HMI_TRANSFER_PASSWORDS,
        HMI_TRANSFER_RECIPES,
        HMI_TRANSFER_LOCKUSERSETTINGS,
        HMI_TRANSFER_FULLDELTADOWNLOADINFO,
        HMI_TRANSFER_FULLDELTADOWNLOADINFO_SIMPLIFIED,
        HMI_TRANSFER_OFFLINEDOWNLOAD_NOT_SUPPORTED_ERROR,
        HMI_TRANSFER_OFFLINEDOWNLOAD_STORAGE_MEDIUM_ERROR,
        HMI_TRANSFER_OFFLINE_DEVICE_NAME_NOT_MATCHED,
        HMI_TRANSFER_RUNTIME_START,
        HMI_TRANSFER_CHECK_START_RUNTIME,
        HMI_TRANSFER_FULLDOWNLOAD,
        HMI_TRANSFER_RESTRICTED_DELTADOWNLOAD,
        HMI_TRANSFER_RESTRICTED_DELTADOWNLOAD_IN_SIMULATION,
        HMI_TRANSFER_DELTADOWNLOAD,
        HMI_TRANSFER_SIMULATED_MODULE_INFO,
        HMI_TRANSFER_TO_SIMULATOR_FULL_DOWNLOAD,
        HMI_TRANSFER_IP_ADDRESS_NOT_FOR_SIMULATION,
        HMI_TRANSFER_OFFLINE_MISSING_IMAGE_FILE,
        HMI_TRANSFER_OFFLINE_MISSING_IMAGE_FILE_REQUEST_TO_DOWNLOAD,
        HMI_TRANSFER_TIMECHECK,
        HMI_TRANSFER_RUNTIME_ALREADY_RUNNING,
        HMI_TRANSFER_RUNTIME_NOT_RUNNING,
        HMI_SMARTSERVER_WRITEMODE,
        HMI_RUNTIME_LOGS,
        HMI_VALUES_OPTION,
        HMI_KEEP_RUNTIME_VALUES_FOR_BACKENDOBJECTS,
        HMI_KEEP_RUNTIME_VALUES_FOR_UMGT,
        HMI_UNIFIED_COMFORT_PNIE_MAJOR_IMAGE_DOWNGRADE_ERROR,
        HMI_UNIFIED_COMFORT_PNIE_MAJOR_IMAGE_UPGRADE_ERROR,
        HMI_UNIFIED_COMFORT_PNIE_MINOR_IMAGE_DOWNGRADE_WARNING,
        HMI_UNIFIED_COMFORT_PNIE_MINOR_IMAGE_UPGRADE_WARNING,
    }
    public enum ScsServerTransferMessageCode
    {
        OMS_SCS_KEEP_OLD_HMI_RUNTIME_PROJECT_FULL_DOWNLOAD,
        OMS_SCS_USE_OLD_HMI_RUNTIME_PROJECT_DELTA_DOWNLOAD,
        OMS_SCS_USE_NEW_HMI_RUNTIME_PROJECT_FULL_DOWNLOAD,
        OMS_SCS_CONTACT_SUPPORT,
        OMS_SCS_USE_NEW_HMI_RUNTIME_PROJECT_DELTA_DOWNLOAD_FAILED,
        OMS_SCS_RETURN_STATE_STARTUP,
        OMS_SCS_RECOMPILE_PROJECT_DOWNLOAD_AGAIN,
        OMS_SCS_KEEP_OLD_RUNTIME_BUT_STOP_RUNTIME,
        OMS_SCS_KEEP_OLD_HMI_RUNTIME_PROJECT_FULL_DOWNLOAD_DEVICE_ROLLED_BACK,
        OMS_SCS_PERFROM_FULL_DOWNLOAD,
        OMS_SCS_CANCEL_DN_UPDATE_RUNTIME_MANUALLY,
        OMS_SCS_CANCEL_DN_INSTALL_ADDON_MANUALLY,
        OMS_SCS_CANCEL_DN_UPDATE_ADDON_MANUALLY,
        OMS_SCS_CHECK_FILE_SYSTEM_MANUALLY,
        OMS_SCS_CHECK_FILE_SYSTEM_MANUALLY_UPDATE_ADDON_MANUALLY,
        OMS_SCS_CANCEL_DN_DELETE_PROJECT_MANUALLY_PERFORM_DN_MANUALLY,
        OMS_SCS_REPEAT_DOWNLOAD,
        ScsServiceError,
        HMI_TRANSFER_SCS_PROTOCOL_ERROR,
        ScsServer_Info_GenericMessage,
        OMS_SCS_ERROR_INTERNAL,
        OMS_SCS_ERROR_PROJECT_DIR_NOT_CREATED,
        OMS_SCS_DELTA_DOWNLOAD_RESTRICTION_FULL_DOWNLOAD_NECESSARY,
        OMS_SCS_RUNTIMESTATE_RUNTIME_ALREADY_RUNNING_ON_LOAD,
        OMS_SCS_ERROR_DOMAIN_FUNCTION_ERROR_DURING_ACTIVATION,
        OMS_SCS_ERROR_RUNTIME_COMM_LOCK_NOT_SENT,
        OMS_SCS_ERROR_SCS_BUSY,
        OMS_SCS_ERROR_NO_ACCESS_TO_RT_COMPONENT,
        OMS_SCS_ERROR_INVALID_CONFIG_OF_PROJECT,
        OMS_SCS_RULLBACK_ERROR_DOMAIN_FUNCTION_ERROR,
        OMS_SCS_ERROR_OLD_PROJECT_NOT_RESTORED,
        OMS_SCS_ROLLBACK_ERROR,
        OMS_SCS_ERROR_INT_TRANSFER_IDENTIFIER_PARAMS_MISSING,
        OMS_SCS_RETURN_OUT_OF_MEMORY,
        OMS_SCS_BUSY,
        OMS_SCS_RETURN_METHOD_NOT_SUPPORTED,
        OMS_SCS_RETURN_INVALID_PARAMETER,
        OMS_SCS_RETURN_STATE_INVALID,
        OMS_SCS_RETURN_INVALID_MULTIPART_LENGTH,
        OMS_SCS_EXECUTION_SUCCEEDED,
        OMS_SCS_ERROR_DRIVE_LETTER_NOT_VALID,
        OMS_SCS_ERROR_OPERATION_NOT_VALID,
        OMS_SCS_KEEP_OLD_HMI_RUNTIME_PROJECT,
        ScsTransferAskForCancel,
        HMI_TRANSFER_IMAGE_DOWNGRADE_REQUIRED,
        HMI_TRANSFER_IMAGE_UPGRADE_REQUIRED,
        HMI_TRANSFER_RUNTIME_DOWNGRADE_REQUIRED,
        HMI_TRANSFER_RUNTIME_UPGRADE_REQUIRED,
        HMI_TRANSFER_MAJOR_IMAGE_DOWNGRADE_AVAILABLE,
        HMI_TRANSFER_MAJOR_IMAGE_UPGRADE_AVAILABLE,
        HMI_TRANSFER_MINOR_IMAGE_UPGRADE_AVAILABLE,
        HMI_TRANSFER_MINOR_IMAGE_DOWNGRADE_AVAILABLE,
        HMI_TRANSFER_RUNTIME_DOWNGRADE_AVAILABLE,
        HMI_TRANSFER_RUNTIME_UPGRADE_AVAILABLE,
        HMI_TRANSFER_RUNTIMEINFO_FOUND,
        HMI_TRANSFER_FIRMWAREINFO_FOUND,
        HMI_TRANSFER_LICENSE_FOUND,
        HMI_TRANSFER_RUNTIMEADDON_INSTALL,
        HMI_TRANSFER_RUNTIMEADDON_UNINSTALL,
        HMI_TRANSFER_COMMUNICATION_PASSWORD,
        HMI_TRANSFER_TIMESYNC_INFO,
        HMI_TRANSFER_PNIE_TIMESYNC_INFO,
        HMI_TRANSFER_DEVICE_IN_LANDSCAPE,
        HMI_TRANSFER_DEVICE_IN_PORTRAIT,
        HMI_TRANSFER_WRONG_DEVICE_TYPE,
        HMI_TRANSFER_WRONG_RUNTIME_DBSCHEMA,
        HMI_TRANSFER_WRONG_PROJECT_ADDON_DBSCHEMA,
        HMI_TRANSFER_RUNTIME_NOT_MATCHED,
        HMI_TRANSFER_RUNTIME_NOT_MATCHED_FIRMWAREDOWNLOADFINISHED,
        HMI_TRANSFER_FOUND_RUNNING_FOUND,
        HMI_TRANSFER_NOT_FOUND_RUNNING_FOUND,
        HMI_TRANSFER_TRANSFERPROJECTTIMESTAMP,
        HMI_TRANSFER_RUNTIME_SHUTDOWN_NECESSARY,
        HMI_TRANSFER_RUNTIME_SURE_SHUTDOWN_NECESSARY,
        HMI_TRANSFER_RUNTIME_COMMUNICATION_INITIATION_IS_LOCKED,
        HMI_TRANSFER_ENOUGH_MEMORY,
        HMI_TRANSFER_REQUESTED_WITHIN_ACCORDING_TIME,
        HMI_TRANSFER_NEGATIVE_RESPONSE_ON_REQUESTED_WITHIN_ACCORDING_TIME,
        HMI_TRANSFER_DIFFERENT_BUT_COMPATIBLE_RUNTIME_VERSION,
        HMI_TRANSFER_INVALID_RESPONSE_DATA_FORMAT,
        HMI_TRANSFER_INTERNAL_ERROR,
        HMI_TRANSFER_ROLLBACK_FAILURE,
        HMI_TRANSFER_CREATION_OF_PROJECT_DIRECTORY_FAIL,
        HMI_TRANSFER_REJECT_DUE_TO_OTHER_ACTIVITY,
        HMI_TRANSFER_PROJECT_ADDON_NOT_EXIST,
        HMI_TRANSFER_PROJECT_ADDON_NOT_MATCHED,
        HMI_TRANSFER_DOMAIN_FUNCTION_ERROR_DURING_ROLLBACK,
        HMI_TRANSFER_DELTA_EXIST,
        HMI_TRANSFER_DELTA_DOWNLOAD_RESTRICTION,
        HMI_TRANSFER_DOMAIN_FUNCTION_ERROR_DURING_ACTIVATION,
        HMI_TRANSFER_NO_ACCESS_RT_COMPONENT_CFG,
        HMI_TRANSFER_INVALID_CONFIG_OF_PROJECT,
        HMI_TRANSFER_RESTORE_OF_DOMAIN_FUNCTION_FAILED,
        HMI_TRANSFER_RESTORE_OF_PROJECT_FAILED,
        HMI_TRANSFER_WRONG_DATABASE_TYPE,
        HMI_TRANSFER_HINT_STOP_RUNTIME_CONTINUE_FULLDN,
        HMI_TRANSFER_HINT_ABORT_DELTA_PERFORM_FULL_DN,
        HMI_TRANSFER_HINT_START_RUNTIME_CONTINUE_DELTADN,
        HMI_TRANSFER_HINT_CONTACT_SUPPORT,
        HMI_TRANSFER_ABORT_FULL_PERFORM_DELTADN,
        HMI_TRANSFER_ABORT_DELTA,
        HMI_TRANSFER_HINT_RECOMPILE_PROJECT_DN_AGAIN,
        HMI_TRANSFER_HINT_STOP_RUNTIME_PERFORM_FULL_DN_RESTART_RUNTIME,
        HMI_TRANSFER_ROLLEDBACK_HINT,
        HMI_TRANSFER_HINT_PERFORM_FULLDN,
        HMI_TRANSFER_CANCEL_DN_UPDATE_RUNTIME_MANUALLY,
        HMI_TRANSFER_CANCEL_DN_INSTALL_ADDON_MANUALLY,
        HMI_TRANSFER_CANCEL_DN_UPDATE_ADDON_MANUALLY,
        HMI_TRANSFER_CHECK_FILE_SYSTEM_MANUALLY,
        HMI_TRANSFER_CHECK_FILE_SYSTEM_MANUALLY_UPDATE_ADDON_MANUALLY,
        HMI_TRANSFER_CANCEL_DN_DELETE_PROJECT_MANUALLY_PERFORM_DN_MANUALLY,
        HMI_TRANSFER_HINT_REPEAT_DOWNLOAD,
    }
}
