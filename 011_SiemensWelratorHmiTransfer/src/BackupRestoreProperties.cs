namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Holds properties defined for Backup/Restore which will be shared across components.
    /// </summary>
    public static class BackupRestoreProperties
    {
        /// <summary>
        /// The name of the project for which the backup file has been taken.
        /// </summary>
        public const string ProjectName = "ProjectName";

        /// <summary>
        /// The name of the device used to take the backup.
        /// </summary>
        public const string DeviceName = "DeviceName";

        /// <summary>
        /// The runtime id of the project for which the backup file has been taken.
        /// </summary>
        public const string RuntimeId = "RuntimeId";

        /// <summary>
        /// The runtime version of the project for which the backup property has been taken.
        /// </summary>
        public const string RuntimeVersion = "RuntimeVersion";
    
        /// <summary>
        /// The name of the backup file on the device.
        /// </summary>
        public const string FileName = "FileName";
                
        /// <summary>
        /// The file path of the backup file on the device.
        /// </summary>
        public const string FilePath = "FilePath";

        /// <summary>
        /// The file path of the restore file for Restore when the device & project don't match.
        /// </summary>
        public const string RestoreFilePath = "RestoreFilePath";

        /// <summary>
        /// The file path of the OS Image file selected by the user for Restore.
        /// </summary>
        public const string OSImageFilePath = "OSImageFilePath";

        /// <summary>
        /// Restore Status "Matching", "Not Matching", "Matching only with Image Backup"
        /// </summary>
        public const string DeviceMatchingInfo = "DeviceMatchingInfo";

        /// <summary>
        /// The type of the device for which the backup file has been taken.
        /// </summary>
        public const string DeviceType = "DeviceType";
        
        /// <summary>
        /// The image version of the device.
        /// </summary>
        public const string ImageVersion = "ImageVersion";

        /// <summary>
        /// The Article Number of the Hmi Device
        /// </summary>
        public const string ArticleNumber = "ArticleNumber";

        /// <summary>
        /// The status of backup i.e incomplete or complete
        /// </summary>
        public const string Status = "Status";

        /// <summary>
        /// The full backup status of backup i.e whether it's a complete backup or not
        /// </summary>
        public const string CompleteBackUp = "CompleteBackUp";

        /// <summary>
        /// The device types comparison state i.e whether both project device and actual device are same or not
        /// </summary>
        public const string IsDeviceTypeMatching = "IsDeviceTypeMatching";
    }
}
