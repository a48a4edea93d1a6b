namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Static class containing the constants which are used acrosss HmiTransfer
    /// </summary>
    public static class HmiTransferConstants
    {
        #region Public Constants

        /// <summary>
        /// file extension of the compiled file of project version prior to Unified Comfort (V11)
        /// </summary>
        public const string V11CompiledProjectExtension = ".fwc";

        /// <summary>
        /// File extension of the Zip file.
        /// </summary>
        public const string ZipFileExtention = ".zip";

        #endregion

        #region Internal Constants

        /// <summary>
        /// This is an internal layout value, counted in raster units.
        /// </summary>
        internal const int RasterSize = 6;
        /// <summary>
        /// This is an internal layout multiplier used for label widths.
        /// </summary>
        internal const int LabelWidthMultiplicator = 30;
        /// <summary>
        /// This is an internal access point name kept as a fixed string.
        /// </summary>
        internal const string S7ONLINE = "S7ONLINE";

        /// <summary>
        /// Every runtime type value below begins with RuntimeTypePrefix, so a new entry must keep
        /// the "RuntimeType::" form to match prefix checks.
        /// </summary>
        internal const string SmaRTRuntimeType = "RuntimeType::SmaRT";
        internal const string CeClassicRuntimeType = "RuntimeType::CeClassic";
        internal const string CeComfortRuntimeType = "RuntimeType::CeComfort";
        internal const string ScadaRuntimeType = "RuntimeType::Scada";
        /// <summary>
        /// The constant name and the text after the prefix differ here. Matching is done on the
        /// string value, not on the name.
        /// </summary>
        internal const string UARuntimeType = "RuntimeType::HmiILRt";
        /// <summary>
        /// These are process names without an extension, one for each runtime family.
        /// </summary>
        internal const string CeRTProcessName = "HmiRTm";
        internal const string UARtProcessName = "WCCILpmon";
        internal const string SmartRTProcessName = "HmiSRT";
        internal const string ScadaRTProcessName = "CCRtsLoader";
        /// <summary>
        /// This key has no "::" suffix, unlike the prefixed keys below.
        /// </summary>
        internal const string IsRoutedAddressType = "IsRoutedAddress";
        internal const string RuntimeTypePrefix = "RuntimeType::";
        /// <summary>
        /// Each prefix ends in "::" and is joined directly to its value, for example
        /// DeviceTypePrefix plus a type name.
        /// </summary>
        internal const string DeviceMappingPathPrefix = "DeviceMappingPath::";
        internal const string DeviceTypePrefix = "DeviceType::";
        internal const string DeviceNamePrefix = "DeviceName::";
        /// <summary>
        /// This folder name is relative, below the storage card root.
        /// </summary>
        internal const string HmiPathOnStorageCard = "Welrator.HMI";
        /// <summary>
        /// The extension includes its leading dot, as ZipFileExtention does.
        /// </summary>
        internal const string TempFileExtention = ".temp";
        /// <summary>
        /// The port, project type and device id keys use the same "::" joining form as the prefixes
        /// above.
        /// </summary>
        internal const string PortPrefix = "Port::";
        internal const string ProjectType = "ProjectType::";
        internal const string DeviceId = "DeviceId::";


        #endregion

        #region Command options

        /// <summary>
        /// The Id of the command to start the runtime
        /// </summary>
        public const string CommandAppStartRuntime = "Application.StartRuntime";

        /// <summary>
        /// The id of the command to start the runtime in simulation
        /// </summary>
        public const string CommandAppStartSimulation = "Application.StartSimulation";

        /// <summary>
        /// The id of the command to start the runtime in device simulation
        /// </summary>
        public const string CommandAppStartDeviceSimulation = "Application.StartDeviceSimulation";

        /// <summary>
        /// The Id of the command to start the runtime
        /// </summary>
        public const string CommandStartRuntime = "Hmi.StartRuntime";

        /// <summary>
        /// The Id of the command to stop the runtime.
        /// </summary>
        public const string CommandStopRuntime = "Hmi.StopRuntime";

        /// <summary>
        /// To open PecExe in Simulation Mode
        /// </summary>
        public const string CommandSimulate = "Hmi.Simulate";

        /// <summary>
        /// Id of Backup command.
        /// </summary>
        public const string CommandBackup = "Hmi.Backup";

        /// <summary>
        /// Id of Restore command.
        /// </summary>
        public const string CommandRestore= "Hmi.Restore";

        /// <summary>
        /// Id of license information command.
        /// </summary>
        public const string CommandLicence = "Hmi.Licence";

        /// <summary>
        /// Id of Options Maintenance command.
        /// </summary>
        public const string CommandOptions = "Hmi.Options";

        /// <summary>
        /// Id of OsUpdate command.
        /// </summary>
        public const string CommandOsUpdate = "Hmi.OSUpdate";

        /// <summary>
        /// Id of BooterLoaderUpdate command.
        /// bootloader is an application which is flashed on the panel first time. if it's a new unit or corrupt device then it's mandate to flash bootloader first.
        /// </summary>
        public const string CommandBootLoaderUpdate = "Hmi.BootLoaderUpdate";

        /// <summary>
        /// Id of back transfer.
        /// </summary>
        public const string CommandBackTransfer = "Hmi.BackTransfer";

        #endregion

        #region MessageID HMI Transfer

        /// <summary>
        /// The HmiTransferTool post download check Failed
        /// </summary>
        public const string PostDownloadCheckFailed = "PostDownloadCheckFailed";

        /// <summary>
        /// The value of the State  for Transfer error
        /// </summary>
        public const string TransferError = "TransferError";

        #endregion

        #region HMI Transfer Error 
        /// <summary>
        /// The string HMI_TRANSFER_IMAGE_DOWNGRADE_REQUIRED 
        /// </summary>
        public const string HmiTransferImageDowngradeRequired = "HMI_TRANSFER_IMAGE_DOWNGRADE_REQUIRED";

        /// <summary>
        /// The string HMI_TRANSFER_IMAGE_DOWNGRADE_REQUIRED_IL
        /// </summary>
        public const string HmiTransferImageDowngradeRequiredForIL = "HMI_TRANSFER_IMAGE_DOWNGRADE_REQUIRED_IL";

        /// <summary>
        /// The string HMI_TRANSFER_MINOR_IMAGE_DOWNGRADE_AVAILABLE
        /// </summary>
        public const string HmiTransferMinorImageDowngradeAvailable = "HMI_TRANSFER_MINOR_IMAGE_DOWNGRADE_AVAILABLE";

        /// <summary>
        /// The string HMI_TRANSFER_MINOR_IMAGE_DOWNGRADE_AVAILABLE_IL
        /// </summary>
        public const string HmiTransferMinorImageDowngradeAvailableForIL = "HMI_TRANSFER_MINOR_IMAGE_DOWNGRADE_AVAILABLE_IL";

        /// <summary>
        /// The string HMI_TRANSFER_MAJOR_IMAGE_DOWNGRADE_AVAILABLE
        /// </summary>
        public const string HmiTransferMajorImageDowngradeAvailable = "HMI_TRANSFER_MAJOR_IMAGE_DOWNGRADE_AVAILABLE";

        /// <summary>
        /// The string HMI_TRANSFER_MAJOR_IMAGE_DOWNGRADE_AVAILABLE_IL
        /// </summary>
        public const string HmiTransferMajorImageDowngradeAvailableForIL = "HMI_TRANSFER_MAJOR_IMAGE_DOWNGRADE_AVAILABLE_IL";

        /// <summary>
        /// The string HMI_TRANSFER_IMAGE_UPGRADE_REQUIRED
        /// </summary>
        public const string HmiTransferImageUpgradeRequired = "HMI_TRANSFER_IMAGE_UPGRADE_REQUIRED";

        /// <summary>
        /// The string HMI_TRANSFER_IMAGE_UPGRADE_REQUIRED_IL
        /// </summary>
        public const string HmiTransferImageUpgradeRequiredForIL = "HMI_TRANSFER_IMAGE_UPGRADE_REQUIRED_IL";

        /// <summary>
        /// The string HMI_TRANSFER_MAJOR_IMAGE_UPGRADE_AVAILABLE
        /// </summary>
        public const string HmiTransferMajorImageUpgradeAvailable = "HMI_TRANSFER_MAJOR_IMAGE_UPGRADE_AVAILABLE";

        /// <summary>
        /// The string HMI_TRANSFER_MAJOR_IMAGE_UPGRADE_AVAILABLE_IL
        /// </summary>
        public const string HmiTransferMajorImageUpgradeAvailableForIL = "HMI_TRANSFER_MAJOR_IMAGE_UPGRADE_AVAILABLE_IL";
        /// <summary>
        /// The string HMI_TRANSFER_MINOR_IMAGE_UPGRADE_AVAILABLE
        /// </summary>
        public const string HmiTransferMinorImageUpgradeAvailable = "HMI_TRANSFER_MINOR_IMAGE_UPGRADE_AVAILABLE";

        /// <summary>
        /// The string HMI_TRANSFER_MINOR_IMAGE_UPGRADE_AVAILABLE_IL
        /// </summary>
        public const string HmiTransferMinorImageUpgradeAvailableForIL = "HMI_TRANSFER_MINOR_IMAGE_UPGRADE_AVAILABLE_IL";

        /// <summary>
        /// The string HMI_TRANSFER_RUNTIME_DOWNGRADE_REQUIRED
        /// </summary>
        public const string HmiTransferRuntimeDowngradeRequired = "HMI_TRANSFER_RUNTIME_DOWNGRADE_REQUIRED";

        /// <summary>
        /// The string HMI_TRANSFER_RUNTIME_DOWNGRADE_REQUIRED_IL
        /// </summary>
        public const string HmiTransferRuntimeDowngradeRequiredForIL = "HMI_TRANSFER_RUNTIME_DOWNGRADE_REQUIRED_IL";

        /// <summary>
        /// The string HMI_TRANSFER_RUNTIME_DOWNGRADE_AVAILABLE
        /// </summary>
        public const string HmiTransferRuntimeDowngradeAvailable = "HMI_TRANSFER_RUNTIME_DOWNGRADE_AVAILABLE";

        /// <summary>
        /// The string HMI_TRANSFER_RUNTIME_DOWNGRADE_AVAILABLE_IL
        /// </summary>
        public const string HmiTransferRuntimeDowngradeAvailableForIL = "HMI_TRANSFER_RUNTIME_DOWNGRADE_AVAILABLE_IL";


        /// <summary>
        /// The string HMI_TRANSFER_RUNTIME_UPGRADE_REQUIRED
        /// </summary>
        public const string HmiTransferRuntimeUpgradeRequired = "HMI_TRANSFER_RUNTIME_UPGRADE_REQUIRED";

        /// <summary>
        /// The string HMI_TRANSFER_RUNTIME_UPGRADE_REQUIRED_IL
        /// </summary>
        public const string HmiTransferRuntimeUpgradeRequiredForIL = "HMI_TRANSFER_RUNTIME_UPGRADE_REQUIRED_IL";

        /// <summary>
        /// The string HMI_TRANSFER_RUNTIME_UPGRADE_AVAILABLE
        /// </summary>
        public const string HmiTransferRuntimeUpgradeAvailable = "HMI_TRANSFER_RUNTIME_UPGRADE_AVAILABLE";

        /// <summary>
        /// The string HMI_TRANSFER_RUNTIME_UPGRADE_AVAILABLE_IL
        /// </summary>
        public const string HmiTransferRuntimeUpgradeAvailableForIL = "HMI_TRANSFER_RUNTIME_UPGRADE_AVAILABLE_IL";

        /// <summary>
        /// The string HMI_TRANSFER_OTHER_RUNTIME_INSTALLATION_REQUIRED
        /// </summary>
        public const string HmiTransferOtherRuntimeInstallationReq = "HMI_TRANSFER_OTHER_RUNTIME_INSTALLATION_REQUIRED";

        /// <summary>
        /// The string HMI_TRANSFER_RUNTIME_INSTALLATION_REQUIRED
        /// </summary>
        public const string HmiTransferRuntimeInstallationReq = "HMI_TRANSFER_RUNTIME_INSTALLATION_REQUIRED";

        /// <summary>
        /// The string HMI_TRANSFER_CORRUPT_RUNTIME_REINSTALLATION_REQUIRED
        /// </summary>
        public const string HmiTransferCorruptRuntimeReInstallationReq = "HMI_TRANSFER_CORRUPT_RUNTIME_REINSTALLATION_REQUIRED";
        
        /// <summary>
        /// The string HMI_TRANSFER_NO_OSUPDATE
        /// </summary>
        public const string HmiTransferNoOsUpdate = "HMI_TRANSFER_NO_OSUPDATE";

        /// <summary>
        /// The string HMI_TRANSFER_IMAGE_DOWNGRADE_NOT_POSSIBLE
        /// </summary>
        public const string HmiTransferImageDowngradeNotPossible = "HMI_TRANSFER_IMAGE_DOWNGRADE_NOT_POSSIBLE";

        /// <summary>
        /// The string HMI_TRANSFER_IMAGE_UPGRADE_NOT_POSSIBLE
        /// </summary>
        public const string HmiTransferImageUpgradeNotPossible = "HMI_TRANSFER_IMAGE_UPGRADE_NOT_POSSIBLE";

        /// <summary>
        /// The string HMI_TRANSFER_IMAGE_DOWNGRADE_AVAILABLE_NOT_POSSIBLE
        /// </summary>
        public const string HmiTransferImageDowngradeAvailbleNotPossible = "HMI_TRANSFER_IMAGE_DOWNGRADE_AVAILABLE_NOT_POSSIBLE";

        /// <summary>
        /// The string HMI_TRANSFER_IMAGE_UPGRADE_AVAILABLE_NOT_POSSIBLE
        /// </summary>
        public const string HmiTransferImageUpgradeAvailableNotPossible = "HMI_TRANSFER_IMAGE_UPGRADE_AVAILABLE_NOT_POSSIBLE";
        #endregion

        #region TimeFrame and States
        /// <summary>
        /// The value of the State  for Transfer error
        /// </summary>
        public const string TransferErrorState = "TransferError";

        /// <summary>
        /// The value of the State for a failed connection
        /// </summary>
        public const string ConnectionFailedErrorState = "ConnectionFailed";

        /// <summary>
        /// The value for state for RDF File not found at expected path.
        /// </summary>
        public const string RDFFileNotFoundErrorState = "RDFFileNotFound";

        #endregion

        #region HMI Component IDs
        /// <summary>
        /// Download Option for Show Download Preview.
        /// </summary>
        internal const string ShowLoadPreview = "Siemens/Welrator/Hmi/Transfer/ShowLoadPreview";
        #endregion

        #region Service IDs

        /// <summary>
        /// service id of the ConnectionService
        /// </summary>
        public const string ConnectionServiceId = "Siemens.Automation.DomainServices.ConnectionService";

        /// <summary>
        /// ProjectClassId of the online service
        /// </summary>
        public const string OnlineServiceId = "Siemens.Automation.DomainServices.OnlineService";

        /// <summary>
        /// service ID of the ProjectManager
        /// </summary>
        public const string ProjectManagerId = "Siemens.Automation.CommonServices.ProjectManager";

        /// <summary>
        /// name of the ReleaseManagementService
        /// </summary>
        public const string ReleaseManagementId = "Siemens.Automation.CommonServices.ReleaseManagement.ReleaseManagementService";

        /// <summary>
        /// service id of the card reader service
        /// </summary>
        public const string CardReaderServiceId = "Siemens.Automation.DomainServices.CardReaderService";
        
        /// <summary>
        /// holds a key for selection provider service
        /// </summary>
        public const string SelectionProviderId = "Siemens.Automation.CommonServices.SelectionProvider";

        /// <summary>
        /// holds a key for the thread synchronizer
        /// </summary>
        public const string ThreadSynchronizerId = "Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer";

        /// <summary>
        /// service id of the load command extension
        /// </summary>
        public const string LoadCommandExtensionId = "Siemens.Automation.DomainServices.LoadService.LoadCommands";

        /// <summary>
        /// service ID of the Feedback service
        /// </summary>
        public const string FeedbackServiceId = "Siemens.Automation.CommonServices.FeedbackService";

        /// <summary>
        /// service ID of the Settings service
        /// </summary>
        public const string SettingsServiceId = "Siemens.Automation.CommonServices.SettingsService";

        /// <summary>
        /// service ID of the Command router service
        /// </summary>
        public const string CommandRouterId = "Siemens.Automation.CommonServices.CommandRouter";

        /// <summary>
        /// service ID of the Service command processor service
        /// </summary>
        public const string CommandProcessorId = "Siemens.Automation.CommonServices.CommandProcessor";

        /// <summary>
        /// ID of CoreContext object in managed dll
        /// </summary>
        public const string s_CoreContextId = "Siemens.Automation.ObjectFrame.CoreContext";

        /// <summary>
        /// Holds the manager id to the Broker DLC
        /// </summary>
        public const string Es2rtBrokerDlcId = "Siemens.Welrator.Hmi.Es2rt.Frame.Broker.Es2rtBrokerDlc";

        /// <summary>
        /// Holds the manager id to the Broker Info DLC
        /// </summary>
        public const string s_Es2rtBrokerInfoDlcId = "Siemens.Welrator.Hmi.Es2rt.Frame.Broker.Es2rtBrokerInfoDlc";

        /// <summary>
        /// service Id of the configuration service.
        /// </summary>
        public const string s_ConfigurationServiceId= "Siemens.Welrator.Hmi.Utah.Framework.ConfigurationService";

        /// <summary>
        /// service id of the certificate service.
        /// </summary>
        public const string s_CertificateServiceDlcId = "Siemens.Welrator.Hmi.Utah.Device.CertificateServiceDLC";

        /// <summary>
        /// id of the DLC which manages the MessageHandler for 3 devices. as we are not sure that which device is going to support the same lets do this via configuration from DLC.
        /// </summary>
        public const string MessageHandlerDlcId = "Siemens.Welrator.Hmi.Transfer.InternalDownloadBL.MessageHandlerFactory";


        #endregion

        #region Connection IDs

        /// <summary>
        /// id of the HmiEthernetConfiguration
        /// </summary>
        public const string HmiEthernetConfigurationId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetConfiguration";

        /// <summary>
        /// id of the HmiEthernetBootConfiguration
        /// </summary>
        public const string HmiEthernetBootConfigurationId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetBootConfiguration";

        /// <summary>
        /// id of the HmiFileConfiguration
        /// </summary>
        public const string HmiFileConfigurationId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiFileConfiguration";

        /// <summary>
        /// id of the HmiHttpConfiguration
        /// </summary>
        public const string HmiHttpConfigurationId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiHttpConfiguration";

        /// <summary>
        /// id of the HmiComConfiguration
        /// </summary>
        public const string HmiComConfigurationId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiComConfiguration";

        /// <summary>
        /// id of the HmiPpiComConfiguration
        /// </summary>
        public const string HmiPpiComConfigurationId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiComConfiguration";

        /// <summary>
        /// id of the HmiUsbConfiguration
        /// </summary>
        public const string HmiUsbConfigurationId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiUsbConfiguration";

        /// <summary>
        /// id of the HmiPpiUsbConfiguration
        /// </summary>
        public const string HmiPpiUsbConfigurationId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiUsbConfiguration";

        /// <summary>
        /// id of the HmiFileBoard
        /// </summary>
        public const string HmiFileBoardId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiFileBoard";

        /// <summary>
        /// id of the HmiComAddress
        /// </summary>
        public const string HmiComAddressId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiComAddress";

        /// <summary>
        /// id of the HmiPpiComAddress
        /// </summary>
        public const string HmiPpiComAddressId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiComAddress";

        /// <summary>
        /// id of the HmiUsbAddress
        /// </summary>
        public const string HmiUsbAddressId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiUsbAddress";

        /// <summary>
        /// id of the HmiPpiUsbAddress
        /// </summary>
        public const string HmiPpiUsbAddressId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiUsbAddress";

        /// <summary>
        /// id of the HmiEthernetAddress
        /// </summary>
        public const string HmiEthernetAddressId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetAddress";

        /// <summary>
        /// id of the HmiEthernetBootAddress
        /// </summary>
        public const string HmiEthernetBootAddressId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetBootAddress";

        /// <summary>
        /// id of the HmiFileAddress
        /// </summary>
        public const string HmiFileAddressId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiFileAddress";

        /// <summary>
        /// id of the HmiHttpAddress
        /// </summary>
        public const string HmiHttpAddressId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiHttpAddress";

        /// <summary>
        /// id of the HmiMpiDpAddress
        /// </summary>
        public const string HmiMpiDpAddressId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiMpiDpAddress";

        /// <summary>
        /// id of the S7Ethernet Address
        /// </summary>
        public const string HmiS7EthernetAddressId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiS7EthernetAddress";

        /// <summary>
        /// id of the HmiClassicConnection
        /// </summary>
        public const string HmiClassicConnectionId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiClassic";

        /// <summary>
        /// id of the HmiProSaveClassicConnection
        /// </summary>
        public const string HmiProSaveClassicConnectionId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiProSaveClassic";

        /// <summary>
        /// id of the HmiBootloaderClassicConnection
        /// </summary>
        public const string HmiBootloaderClassicConnectionId = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiBootloaderClassic";
        #endregion
    }
    
    /// <summary>
    /// Constants for FeatureIDs
    /// </summary>
    internal static class FeatureIds
    {
        /// <summary>
        /// The feature id used for registration if the Backup feature should be enabled for comfort devices.
        /// </summary>
        internal const string BackupFeatureId = "Siemens-Welrator-Hmi-Transfer-IsBackupEnabledForUnifiedComfortAndUnifiedPC";

        /// <summary>
        /// The feature id used for registration if the Restore feature should be enabled for comfort devices.
        /// </summary>
        internal const string RestoreFeatureId = "Siemens-Welrator-Hmi-Transfer-IsRestoreEnabledForUnifiedComfortAndUnifiedPC";

        /// <summary>
        /// The feature id used for registration if the OSUpdate feature should be enabled for comfort devices.
        /// </summary>
        internal const string OsupdateFeatureId = "Siemens-Welrator-Hmi-Transfer-IsOsUpdateEnabledForUnifiedComfort";
    }
}
