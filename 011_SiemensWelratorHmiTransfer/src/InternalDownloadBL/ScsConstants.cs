namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    public static class ScsConstants
    {
        /// <summary>
        /// Settings key for addons to uninstall.
        /// </summary>
        public const string s_AddonsToUnInstallId = @"AddonsToUnInstall";
        /// <summary>
        /// Settings key for addons to install.
        /// </summary>
        public const string s_AddonsToInstallId = @"AddonsToInstall";
        /// <summary>
        /// Task file that sits in the download folder.
        /// </summary>
        public const string s_DownloadTaskFileName = @"DownloadTask.xml";
        /// <summary>
        /// File that describes the project for the device.
        /// </summary>
        public const string s_ProjectCharacteristicsFileName = @"ProjectCharacteristics.rdf";

        // [Settings dialog]
        public const string s_RuntimeInstallationNeeded = @"RuntimeInstallationNeeded";
        /// <summary>
        /// Settings key read into StartRuntimeAfterDownload.
        /// </summary>
        public const string s_StartRuntimeAfterDownload = @"StartRuntimeAfterDownload";

        // [Lastly used download mode] (Actually it's not used in esdownload library, but somewhere outside to getting and setting the lastly used download mode )
        public const string s_DownloadConfig = @"Download.config";
        /// <summary>
        /// Key that stores whether the last download was full or delta.
        /// </summary>
        public const string s_OfflineDeltaDownload = @"FullOrDeltaDownload";

        // [Secure transfer]
        public const string s_SecureTransferPassword = @"SecureTransferPassword";
        /// <summary>
        /// Message id for an offline full download.
        /// </summary>
        public const string s_HmiTransferOfflineFullDownload = @"HMI_TRANSFER_OFFLINE_FULL_DOWNLOAD";
        /// <summary>
        /// Message id for an offline delta download.
        /// </summary>
        public const string s_HmiTransferOfflineDeltaDownload = @"HMI_TRANSFER_OFFLINE_DELTA_DOWNLOAD";

        // [Persistent messages]
        // variable settings for message handler
        public const string s_KeepObjectValueMessageId = "HMI_TRANSFER_KEEP_OBJECT_VALUES";
        /// <summary>
        /// Persistent message id for resetting the archive.
        /// </summary>
        public const string s_ResetArchiveMessageId = "HMI_TRANSFER_RESET_ARCHIVE";
    }
}
