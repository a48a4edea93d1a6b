using Siemens.Welrator.Hmi.Device;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Implementation for the maintenance data
    /// </summary>
    internal class MaintenanceData : IMaintenanceData
    {
        /// <summary>
        /// This property to set project name
        /// </summary>
        private string projectName;

        /// <summary>
        /// This property to set deviceName
        /// </summary>
        private string deviceName;

        /// <summary>
        /// This property to set runtimeId
        /// </summary>
        private string runtimeId;

        /// <summary>
        /// This property to set runtimeVersion
        /// </summary>
        private string runtimeVersion;

        /// <summary>
        /// This property to set deviceType
        /// </summary>
        private string deviceType;

        /// <summary>
        /// This property to set articleNumber
        /// </summary>
        private string articleNumber;

        /// <summary>
        /// This property to set imageVersion
        /// </summary>
        private string imageVersion;

        /// <summary>
        /// This fileName sets the file name
        /// </summary>
        private string fileName;

        /// <summary>
        /// This file path sets the backup file path
        /// </summary>
        private string filePath;

        /// <summary>
        /// File path for the restore operation.
        /// </summary>
        private string restoreFilePath;

        /// <summary>
        /// For backup complete it is true and for restore it is false
        /// </summary>
        private bool completeBackup;

        /// <summary>
        /// For backup runtime project it is true and for restore it is false
        /// </summary>
        private bool runtimeProjectBackup;

        /// <summary>
        /// OSImageFilePath
        /// </summary>
        private string osimageFilePath;

        /// <summary>
        /// OSImage device match info.
        /// </summary>
        private string deviceMatchingInfo;

        /// <summary>
        /// Status
        /// </summary>
        private string status;

        /// <summary>
        /// Gets or sets the IsDeviceTypeMatching
        /// </summary>
        private bool isDeviceTypeMatching;

        /// <summary>
        /// Gets or sets the projectName
        /// </summary>
        public string ProjectName
        {
            // This is plain storage with no validation and no change notification. Every string
            // starts as null and every flag starts as false until a caller sets it.
            get
            {
                return this.projectName;
            }

            set
            {
                this.projectName = value;
            }
        }

        /// <summary>
        /// Gets or sets the deviceName
        /// </summary>
        public string DeviceName
        {
            get
            {
                return this.deviceName;
            }

            set
            {
                this.deviceName = value;
            }
        }

        /// <summary>
        /// Gets or sets the runtimeId
        /// </summary>
        public string RuntimeId
        {
            get
            {
                return this.runtimeId;
            }

            set
            {
                this.runtimeId = value;
            }
        }

        /// <summary>
        /// Gets or sets the runtimeVersion
        /// </summary>
        public string RuntimeVersion
        {
            get
            {
                return this.runtimeVersion;
            }

            set
            {
                this.runtimeVersion = value;
            }
        }

        /// <summary>
        /// Gets or sets the deviceType
        /// </summary>
        public string DeviceType
        {
            get
            {
                return this.deviceType;
            }

            set
            {
                this.deviceType = value;
            }
        }

        /// <summary>
        /// Gets or sets the articleNumber
        /// </summary>
        public string ArticleNumber
        {
            get
            {
                return this.articleNumber;
            }

            set
            {
                this.articleNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets the imageVersion
        /// </summary>
        public string ImageVersion
        {
            get
            {
                return this.imageVersion;
            }

            set
            {
                this.imageVersion = value;
            }
        }

        /// <summary>
        /// Gets or sets the fileName
        /// </summary>
        public string FileName
        {
            get
            {
                return this.fileName;
            }

            set
            {
                this.fileName = value;
            }
        }

        /// <summary>
        /// Gets or sets the backup file path
        /// </summary>
        public string FilePath
        {
            get
            {
                return this.filePath;
            }

            // The backup path and the restore path are kept in separate fields, so filling one for
            // a backup never changes the other.
            set
            {
                this.filePath = value;
            }
        }

        /// <summary>
        /// Gets or sets the restore file path.
        /// </summary>
        public string RestoreFilePath
        {
            get
            {
                return this.restoreFilePath;
            }

            set
            {
                this.restoreFilePath = value;
            }
        }

        /// <summary>
        /// Gets or sets the completeBackup.
        /// </summary>
        public bool CompleteBackup
        {
            get
            {
                return this.completeBackup;
            }

            // Nothing here keeps this flag and the runtime project flag exclusive. Both can be
            // true or both false at the same time.
            set
            {
                this.completeBackup = value;
            }
        }

        /// <summary>
        /// Gets or sets the runtimeProjectBackup.
        /// </summary>
        public bool RuntimeProjectBackup
        {
            get
            {
                return this.runtimeProjectBackup;
            }

            set
            {
                this.runtimeProjectBackup = value;
            }
        }

        /// <summary>
        /// Gets or sets the OSImageFilePath.
        /// </summary>
        public string OSImageFilePath
        {
            get
            {
                return this.osimageFilePath;
            }

            // The OS update reads this value and passes it to the firmware installer as the image
            // path. A null here reaches the installer as null.
            set
            {
                this.osimageFilePath = value;
            }
        }

        /// <summary>
        /// OSImage device match info.
        /// </summary>
        public string DeviceMatchingInfo
        {
            get
            {
                return this.deviceMatchingInfo;
            }

            set
            {
                this.deviceMatchingInfo = value;
            }
        }

        /// <summary>
        /// Status of the OSImage.
        /// </summary>
        public string Status
        {
            get
            {
                return this.status;
            }

            set
            {
                this.status = value;
            }
        }
        /// <summary>
        /// Gets or sets the IsDeviceTypeMatching.
        /// </summary>
        public bool IsDeviceTypeMatching
        {
            get
            {
                return this.isDeviceTypeMatching;
            }

            // This flag is stored independently of the matching info text. Nothing keeps the two
            // consistent.
            set
            {
                this.isDeviceTypeMatching = value;
            }
        }
    }
}
