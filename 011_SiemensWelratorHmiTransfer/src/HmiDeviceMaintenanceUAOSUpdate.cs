/*
 * OS-update variant of the maintenance dialog. It combines the configured device mapping (expected
 * device name, RTCV and image file path) with online device details, then builds a status and a
 * localized comparison text before showing the OS-update view. Building the data also decides
 * whether the OK button is enabled: it is disabled when the device types differ or the image file
 * is missing. On OK, a changed image path from the dialog is copied back into the data before it
 * is returned.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.ReleaseManagement;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Welrator.Hmi.Utah.Device;
using System.Windows.Forms;
using System.Globalization;
using Siemens.Welrator.Hmi.Transfer.Resources;

namespace Siemens.Welrator.Hmi.Transfer
{
    internal class HmiDeviceMaintenanceUAOSUpdate : IHmiDeviceMaintenanceExtension
    {
        #region Private Fields

        /// <summary>
        /// Line placed between each header and its details, and before the status, in the
        /// comparison text.
        /// </summary>
        private const string Separator = "=================";
        private IPropertyContainer propertyContainer;
        private IMaintenanceData maintenanceData;
        private INode node;
        private IWorkingContext workingContext;
        private IOmsClientSession omsClientSession;
        private IHmiDevice hmiDevice;
        /// <summary>
        /// Set only by GetStatus and read when the dialog is shown.
        /// </summary>
        private bool enableButton;
        private DeviceMapping deviceMapping;
        private IHmiDeviceMaintenanceCommon hmiDeviceMaintenanceCommon;

        #endregion Private Fields

        #region Public Constructors

        public HmiDeviceMaintenanceUAOSUpdate(IWorkingContext workingContext, IOmsClientSession omsClientSession,IHmiDeviceMaintenanceCommon hmiDeviceMaintenanceCommon, INode node, IHmiDevice hmiDevice)
        {
            this.workingContext = workingContext;
            this.omsClientSession = omsClientSession;
            this.hmiDeviceMaintenanceCommon = hmiDeviceMaintenanceCommon;
            this.node = node;
            this.hmiDevice = hmiDevice;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Created from the HMI device on first read; supplies ProSaveDeviceName, RTCV and
        /// ImageFilePath.
        /// </summary>
        public DeviceMapping DeviceMapping
        {
            get
            {
                return deviceMapping ?? (deviceMapping = new DeviceMapping(this.hmiDevice));
            }
            set
            {
                deviceMapping = value;
            }
        }

        public IPropertyContainer PropertyContainer
        {
            get
            {
                return propertyContainer ?? (propertyContainer = new MaintenanceContainer(MaintenanceData));
            }
            set
            {
                propertyContainer = value;
            }
        }

        #endregion Public Properties

        #region Private Properties

        private IMaintenanceData MaintenanceData
        {
            get
            {
                return maintenanceData ?? (maintenanceData = GetOSImageMaintenanceData());
            }
        }

        #endregion Private Properties

        #region Public Methods

        public bool ShowMaintenanceDialog(out IMaintenanceData maintenanceData)
        {
            var osUpdateResult = false;

            // Arguments are evaluated left to right. Reading PropertyContainer first builds the
            // data, which runs GetStatus and sets enableButton before its value is passed. On
            // later calls the cached data keeps the earlier enableButton.
            if (hmiDeviceMaintenanceCommon.GetDialogResult("Siemens.Welrator.Hmi.Transfer.UI.MaintenanceDialog.MaintenanceDialogViewOSUpdate", PropertyContainer, enableButton) == DialogResult.OK)
            {
                SetFirmwareImagePath();
                osUpdateResult = true;
            }

            maintenanceData = MaintenanceData;

            return osUpdateResult;
        }

        /// <summary>
        /// Unlike backup and restore, this forwards every message code to the shared message
        /// handler.
        /// </summary>
        public void HandleMessages(ScsClientTransferMessageCode messageCode)
        {
           hmiDeviceMaintenanceCommon.MessageHandler.Handle(messageCode);
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Reads the fields propertyContainer and maintenanceData directly, so it must run after
        /// the PropertyContainer getter has built them, as it does inside ShowMaintenanceDialog. A
        /// null, empty or unchanged path leaves the data as is.
        /// </summary>
        private void SetFirmwareImagePath()
        {
            IPropertyAdapter property = propertyContainer["OSImageFilePath"];
            string osImageFilePath = property.PropertyValue as string;
            if (!string.IsNullOrEmpty(osImageFilePath) && !osImageFilePath.Equals(maintenanceData.OSImageFilePath))
            {
                maintenanceData.OSImageFilePath = property.PropertyValue as string;
            }
        }

        /// <summary>
        /// IsDeviceTypeMatching starts true, and GetStatus may clear it. OSImageFilePath is set
        /// only when the mapped file exists, so the later file check in GetStatus fails when the
        /// mapped path is null, empty or missing on disk.
        /// </summary>
        private IMaintenanceData GetOSImageMaintenanceData()
        {
            MaintenanceData osImageData = new MaintenanceData();

            if (hmiDeviceMaintenanceCommon.IsFirmwareFilesExists(DeviceMapping.ImageFilePath))
            {
                osImageData.OSImageFilePath = DeviceMapping.ImageFilePath;
            }

            // When device info cannot be read, DeviceType becomes "-- --", so the type check below
            // fails unless the mapped name is that same text.
            hmiDeviceMaintenanceCommon.GetDeviceInfo(osImageData, node);
            osImageData.IsDeviceTypeMatching = true;
            osImageData.Status = GetStatus(DeviceMapping.ProSaveDeviceName, osImageData);
            SetDeviceInfoOnUpdateOs(osImageData);
            return osImageData;
        }

        /// <summary>
        /// For example, with mapped name X and RTCV V, the configured block reads: header,
        /// separator, the device-type label with two spaces and X, then the image-version label
        /// with two spaces and V. The online block follows with DeviceType and ImageVersion. A
        /// non-empty status is appended after one more separator.
        /// </summary>
        private void SetDeviceInfoOnUpdateOs(MaintenanceData maintenanceData)
        {
            var newLine = System.Environment.NewLine;
            var tabSpace = "  ";
            var separator = newLine + Separator + newLine;
            var deviceName = tabSpace + DeviceMapping.ProSaveDeviceName + newLine;
            var imageVersion = tabSpace + DeviceMapping.RTCV + newLine;

            var configuredDeviceInfo = SetMessage("Configured_Device_Info", deviceName, imageVersion, separator);

            deviceName = tabSpace + maintenanceData.DeviceType + newLine;
            imageVersion = tabSpace + maintenanceData.ImageVersion + newLine;

            var onlineDeviceInfo = SetMessage("Online_Device_Info", deviceName, imageVersion, separator);

            var status = !string.IsNullOrEmpty(maintenanceData.Status) ? separator + maintenanceData.Status : string.Empty;

            maintenanceData.DeviceMatchingInfo = configuredDeviceInfo + newLine
                                                + onlineDeviceInfo + newLine
                                                + status;
        }

        /// <summary>
        /// Each label is a resource key resolved in the current UI culture; deviceName and
        /// imageVersion already carry their indent and trailing newline.
        /// </summary>
        private string SetMessage(string header, string deviceName, string imageVersion, string separator)
        {
            return new MultiLanguageString(header, typeof(Resources.Resources)).ToString(CultureInfo.CurrentUICulture)
                + separator
                + new MultiLanguageString("Device_Type", typeof(Resources.Resources)).ToString(CultureInfo.CurrentUICulture) + deviceName
                + new MultiLanguageString("Image_Version", typeof(Resources.Resources)).ToString(CultureInfo.CurrentUICulture) + imageVersion;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: type mismatch first, then a missing
        /// image file. For example, a mismatch disables OK and returns the OS_Update_Status text
        /// even when the file exists. If both checks pass, the method returns an empty string and
        /// enables OK.
        /// </summary>
        private string GetStatus(string esDeviceType, IMaintenanceData maintenanceData)
        {
            if (!hmiDeviceMaintenanceCommon.IsDeviceTypeMatching(esDeviceType, maintenanceData.DeviceType))
            {
                enableButton = false;
                maintenanceData.IsDeviceTypeMatching = false;
                return new MultiLanguageString("OS_Update_Status", typeof(Resources.Resources)).ToString(CultureInfo.CurrentUICulture);
            }
            if (!hmiDeviceMaintenanceCommon.IsFirmwareFilesExists(maintenanceData.OSImageFilePath))
            {
                enableButton = false;
                // A null mapped path is shown as an empty string in the message.
                string imageFilePath = DeviceMapping.ImageFilePath != null ? DeviceMapping.ImageFilePath : string.Empty;
                return new MultiLanguageString("OS_Update_Status_FileNotExist", typeof(Resources.Resources), new object[] { imageFilePath }).ToString(CultureInfo.CurrentUICulture);
            }
            enableButton = true;
            return string.Empty;
        }


        #endregion Private Methods
    }
}
