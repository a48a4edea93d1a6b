/*
 * Backup variant of the maintenance dialog: it gathers project name, device name and runtime id
 * from the running project, adds online device details for the node, and shows the backup view
 * bound to that data. The property container, the data and the data provider are all created
 * lazily on the first dialog call, in that order. Creating the provider also queries the running
 * project's Rid over the backup client session.
 */
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Automation.OMSPlus.Managed;

namespace Siemens.Welrator.Hmi.Transfer
{
    internal class HmiDeviceMaintenanceUABackup : IHmiDeviceMaintenanceExtension
    {
        #region Private Fields

        private const string BackupFile = "";
        private const string BackupType = "Regular";
        /// <summary>
        /// Shown in place of any project, device or runtime value that comes back null or empty.
        /// </summary>
        private const string DashedEmptyField = "-- --";
        private IPropertyContainer propertyContainer;
        private IMaintenanceData maintenanceData;
        private INode node;
        private IWorkingContext workingContext;
        private IOmsClientSession omsClientSession;
        private IHmiScsBackupClientSession hmiScsBackupClientSession;
        private IHmiDeviceMaintenanceCommon hmiDeviceMaintenanceCommon;
        private IMaintenanceDataProvider maintenanceDataProvider;

        #endregion Private Fields

        #region Public Constructors

        public HmiDeviceMaintenanceUABackup(IWorkingContext workingContext, IOmsClientSession omsClientSession, IHmiDeviceMaintenanceCommon hmiDeviceMaintenanceCommon, INode node)
        {
            this.workingContext = workingContext;
            this.omsClientSession = omsClientSession;
            this.hmiDeviceMaintenanceCommon = hmiDeviceMaintenanceCommon;
            this.node = node;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Defaults to a UA backup session wrapping the OMS client session.
        /// </summary>
        public IHmiScsBackupClientSession HmiScsBackupClientSession
        {
            get
            {
                return hmiScsBackupClientSession ?? (hmiScsBackupClientSession = new HmiScsBackupUAClientSession(omsClientSession));
            }
            set
            {
                hmiScsBackupClientSession = value;
            }
        }

        /// <summary>
        /// Built on first read by GetMaintenanceDataProvider, which asks the device for the running
        /// project.
        /// </summary>
        public IMaintenanceDataProvider MaintenanceDataProvider
        {
            get
            {
                return maintenanceDataProvider ?? (maintenanceDataProvider = GetMaintenanceDataProvider());
            }
            set
            {
                maintenanceDataProvider = value;
            }
        }
        #endregion Public Properties

        #region Private Properties

        private IMaintenanceData MaintenanceData
        {
            get
            {
                return maintenanceData ?? (maintenanceData = GetBackupMaintenanceData());
            }
        }

        private IPropertyContainer PropertyContainer
        {
            get
            {
                return propertyContainer ?? (propertyContainer = new MaintenanceContainer(MaintenanceData));
            }
        }

        #endregion Private Properties

        #region Public Methods

        /// <summary>
        /// The OK button is always enabled here. maintenanceData is returned even when the user
        /// cancels, so callers must check the return value before acting on it.
        /// </summary>
        public bool ShowMaintenanceDialog(out IMaintenanceData maintenanceData)
        {
            var backUpResult = false;

            if (hmiDeviceMaintenanceCommon.GetDialogResult("Siemens.Welrator.Hmi.Transfer.UI.MaintenanceDialog.MaintenanceDialogViewBackUp", PropertyContainer, true) == DialogResult.OK)
            {
                backUpResult = true;            
            }
            maintenanceData = MaintenanceData;
            return backUpResult;
        }


        public void HandleMessages(ScsClientTransferMessageCode messageCode)
        {
            
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Collects the project fields first and then the device details; MaintenanceData creates
        /// this object once and caches it.
        /// </summary>
        private IMaintenanceData GetBackupMaintenanceData()
        {
            var backupData = new MaintenanceData();
            // Reading the lazy property ensures the field that SetProjectMaintenanceData reads is
            // set; without this read, a provider that was never created would be null there.
            maintenanceDataProvider = MaintenanceDataProvider;
            SetProjectMaintenanceData(backupData);
            hmiDeviceMaintenanceCommon.GetDeviceInfo(backupData, node);
            return backupData;
        }

        private void SetProjectMaintenanceData(MaintenanceData maintenanceData)
        {
            var projectName = maintenanceDataProvider.GetProjectName();
            var runtimeID = maintenanceDataProvider.GetRuntimeId();
            var deviceName = maintenanceDataProvider.GetDeviceName();
            // For example, an empty project name becomes "-- --", while a non-empty one is kept as
            // is.
            maintenanceData.ProjectName = string.IsNullOrEmpty(projectName) ? DashedEmptyField : projectName;
            maintenanceData.DeviceName = string.IsNullOrEmpty(deviceName) ? DashedEmptyField : deviceName;
            maintenanceData.RuntimeId = string.IsNullOrEmpty(runtimeID) ? DashedEmptyField : runtimeID;
        }

        private IMaintenanceDataProvider GetMaintenanceDataProvider()
        {
            Rid rid = new Rid();
            // rid starts as a new Rid and is filled by reference; the same message handler goes to
            // the session call and to the new provider.
            HmiScsBackupClientSession.GetRunnigProjectRid(hmiDeviceMaintenanceCommon.MessageHandler, ref rid);
            return new MaintenanceDataProvider(rid,omsClientSession, hmiDeviceMaintenanceCommon.MessageHandler);
        }
        #endregion Private Methods
    }
}
