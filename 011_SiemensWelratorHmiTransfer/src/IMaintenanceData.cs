namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// interface defines maintenance properties for data transfer among the maintenance service
    /// and the dialog
    /// </summary>
    public interface IMaintenanceData
    {
        /// <summary>
        /// Name of the project that goes into backup and restore.
        /// </summary>
        string ProjectName { get; set; }
        /// <summary>
        /// Name of the configured device that is shown in the dialog.
        /// </summary>
        string DeviceName { get; set; }
        /// <summary>
        /// Id of the runtime, as delivered by the data provider.
        /// </summary>
        string RuntimeId { get; set; }
        string RuntimeVersion { get; set; }
        string DeviceType { get; set; }
        string ArticleNumber { get; set; }
        string ImageVersion { get; set; }        
        string FileName { get; set; }
        string FilePath { get; set; }
        /// <summary>
        /// Source file for a restore; kept apart from FilePath, which is used by backup.
        /// </summary>
        string RestoreFilePath { get; set; }
        /// <summary>
        /// Image file used for the OS update; checked with IsFirmwareFilesExists.
        /// </summary>
        string OSImageFilePath { get; set; }
        /// <summary>
        /// Backup of the whole device.
        /// </summary>
        bool CompleteBackup { get; set; }
        /// <summary>
        /// Backup of the runtime project only.
        /// </summary>
        bool RuntimeProjectBackup { get; set; }
        /// <summary>
        /// indicates the device matching info
        /// </summary>
        string DeviceMatchingInfo { get; set; }
        /// <summary>
        /// indicates the status of the os update
        /// </summary>
        string Status { get; set; }
        /// <summary>
        /// indicates if the device types are matched 
        /// </summary>
        bool IsDeviceTypeMatching { get; set; }
    }
}
