using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Device;
using Siemens.Welrator.Hmi.DevicesSchemaItf.Base;
using Siemens.Welrator.Hmi.Es2rt.Frame.DownloadSupport;
using Siemens.Welrator.Hmi.Transfer.Utils;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Transfer.Wrapper;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Welrator.Hmi.Transfer.InternalDownloadBL;
using Siemens.Welrator.Hmi.Transfer.ProcessRunner;
using Siemens.Welrator.Hmi.Utah.ModuleManagement;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Hmi.Utah.Common.Resources;
using Siemens.Welrator.Hmi.Transfer.Resources;
using Siemens.Welrator.Hmi.DevicesItf.Impl;
using System.IO.Compression;
using Siemens.Welrator.Hmi.Utah.Designer;
using Siemens.Welrator.Hmi.Utah.Scheme.Base;
using Siemens.Welrator.Hmi.HardwareCatalog;
using Siemens.Automation.Release;
using Siemens.Automation.OMSPlus.Managed;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Represents maintenance actions of HMI internal devices.
    /// </summary>
    internal class HmiDeviceMaintenanceUA : HmiDeviceMaintenance
    {
        #region Private members

        private IOmsClientSession omsClientSession;
        private INode node;

        private IHmiDeviceMaintenanceExtension hmiDeviceMaintenanceExtension;

        private IWorkingContext workingContext;

        private IHmiDevice hmiDevice;

        private IHmiDeviceMaintenanceCommon hmiDeviceMaintenanceCommon;

        private IESFirmwareInstaller firmwareInstaller;

        private IMaintenanceData maintenanceData;

        private bool operationSuccessful;

        #endregion

        #region Ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="HmiDeviceMaintenanceUA"/> class.
        /// </summary>
        /// <param name="device">The HMI(UA) device for the maintenance actions.</param>
        /// <param name="context">The <see cref="IWorkingContext"/> of the same working thread as the <see cref="IHmiDevice"/>.</param>
        /// <param name="clientSession">OMS client session object.</param>
        public HmiDeviceMaintenanceUA(IHmiDevice device, IWorkingContext context,
            IOmsClientSession clientSession)
            : base(device, context)
        {
            this.hmiDevice = device;
            this.workingContext = context;
            this.omsClientSession = clientSession;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HmiDeviceMaintenanceUA"/> class.
        /// </summary>
        /// <param name="device">The HMI(UA) device for the maintenance actions.</param>
        /// <param name="workingContext">The <see cref="IWorkingContext"/> of the
        /// same working thread  as the <see cref="IHmiDevice"/>.</param>
        /// <param name="clientSession">OMS client session object.</param>
        /// <param name="node">Node object</param>
        /// <param name="parameter">Parameters to be given to proSave.exe</param>
        public HmiDeviceMaintenanceUA(IHmiDevice device, IWorkingContext workingContext,
           IOmsClientSession clientSession, INode node, ProSaveParameter parameter)
            : this(device, workingContext, clientSession)
        {
            this.node = node;
            this.proSaveParameter = parameter;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Maintenance Command line wrapper
        /// </summary>
        public IHmiDeviceMaintenanceCommon HmiDeviceMaintenanceCommon
        {
            get
            {
                if (this.hmiDeviceMaintenanceCommon == null)
                {
                    // The command wrapper is created on first use. The page properties below pass
                    // this same instance to the page they create.
                    this.hmiDeviceMaintenanceCommon = new HmiDeviceMaintenanceCommon(workingContext);
                }
                return this.hmiDeviceMaintenanceCommon;
            }
            set
            {
                this.hmiDeviceMaintenanceCommon = value;
            }
        }

        /// <summary>
        /// Gets or sets the Backup Data Page
        /// </summary>
        public IHmiDeviceMaintenanceExtension HmiDeviceMaintenanceExtensionBackup
        {
            get
            {
                return this.hmiDeviceMaintenanceExtension ?? (this.hmiDeviceMaintenanceExtension =
                    new HmiDeviceMaintenanceUABackup(this.workingContext, this.omsClientSession,
                    this.HmiDeviceMaintenanceCommon,
                    this.node));
            }
            set
            {
                this.hmiDeviceMaintenanceExtension = value;
            }
        }

        /// <summary>
        /// Gets or sets the Restore Data Page
        /// </summary>
        public IHmiDeviceMaintenanceExtension HmiDeviceMaintenanceExtensionRestore
        {
            get
            {
                return this.hmiDeviceMaintenanceExtension ?? (this.hmiDeviceMaintenanceExtension =
                    new HmiDeviceMaintenanceUARestore(this.workingContext,
                    this.omsClientSession, this.HmiDeviceMaintenanceCommon,
                    this.node));
            }
            set
            {
                this.hmiDeviceMaintenanceExtension = value;
            }
        }

        /// <summary>
        /// Gets or sets the OSUpdate Data Page
        /// </summary>
        public IHmiDeviceMaintenanceExtension HmiDeviceMaintenanceExtensionOSUpdate
        {
            get
            {
                return this.hmiDeviceMaintenanceExtension ?? (this.hmiDeviceMaintenanceExtension =
                    new HmiDeviceMaintenanceUAOSUpdate(this.workingContext,
                    this.omsClientSession, this.HmiDeviceMaintenanceCommon,
                    this.node, this.hmiDevice));
            }
            set
            {
                this.hmiDeviceMaintenanceExtension = value;
            }
        }

        /// <summary>
        /// Gets or sets the PS ESFirmwareInstaller
        /// </summary>
        public IESFirmwareInstaller FirmwareInstaller
        {
            get
            {
                if (this.firmwareInstaller == null)
                {
                    // This needs the node, which only the constructor taking a node sets. The
                    // installer is built once with the node's configuration type and address and
                    // the fixed "ETHERNET" interface name, so a later change to the node does not
                    // reach it.
                    this.firmwareInstaller = new ESFirmwareInstallerPS(new DeviceMapping(this.hmiDevice),
                        this.node.Configuration.ConfigurationType, "ETHERNET",
                        this.node.Address.ToString());
                }
                return this.firmwareInstaller;
            }
            set
            {
                this.firmwareInstaller = value;
            }
        }

        /// <summary>
        /// This property indicates if the last operation was succesful or not
        /// </summary>
        public bool OperationSuccessful
        {
            get
            {
                return this.operationSuccessful;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Calls the COMM backup interface of the HMI internal device.
        /// This method calls ProSave command line interface.
        /// </summary>
        /// <param name="backupFile">The name of the backup file to store the backup.</param>
        /// <param name="backupType">The type of the backup (e.g., BackupType.ALB).</param>
        public override void Backup(string backupFile, string backupType)
        {
            // Reset before the dialog opens, so a cancelled dialog leaves the flag false rather
            // than keeping the result of the previous operation.
            this.operationSuccessful = false;
            // The dialog fills the maintenance data field through its out parameter. The action
            // runs only when the dialog returns true.
            if (this.HmiDeviceMaintenanceExtensionBackup.ShowMaintenanceDialog(out this.maintenanceData))
            {
                this.operationSuccessful = this.StartProSaveAction("BACKUP", string.Empty);
            }
        }

        /// <summary>
        /// Calls the COMM restore interface of the HMI internal device.
        /// This method calls ProSave command line interface.
        /// </summary>
        /// <param name="restorefile">The name of the backup file which is used for restore.</param>
        public override void Restore(string restorefile)
        {
            this.operationSuccessful = false;
            if (this.HmiDeviceMaintenanceExtensionRestore.ShowMaintenanceDialog(out this.maintenanceData))
            {
                this.operationSuccessful = this.StartProSaveAction("RESTORE", string.Empty);
            }
        }

        /// <summary>
        /// This Method changes the OS image of the HMI UA devices.
        /// </summary>
        public override void OSUpdate()
        {
            // Reset before the dialog opens, so a cancelled dialog or a missing login leaves the
            // flag false.
            this.operationSuccessful = false;
            if (this.HmiDeviceMaintenanceExtensionOSUpdate.ShowMaintenanceDialog(out this.maintenanceData))
            {
                // The update runs only with a live, logged-in session. Otherwise the user gets a
                // message and the flag stays false.
                if (this.omsClientSession != null && this.omsClientSession.IsLoggedIn)
                {
                    // The dialog may leave the maintenance data null, in which case the installer
                    // receives a null image path.
                    this.FirmwareInstaller.ImageFilePath = this.maintenanceData?.OSImageFilePath;
                    this.operationSuccessful = this.UpdateOSUsingProSave();
                }
                else
                {
                    // The field is not null here, because reading the update page property above
                    // assigned it.
                    this.hmiDeviceMaintenanceExtension.HandleMessages(ScsClientTransferMessageCode.NotLoggedInCannotChangeDate);
                }
            }
        }

        /// <summary>
        /// This Method changes the OS image of the HMI UA devices
        /// </summary>
        /// <returns>Success flag.</returns>
        private bool UpdateOSUsingProSave()
        {
            // This is only reached from OSUpdate after the page property was read, so the field
            // holding the page is set. The started message is sent before the install so it
            // appears even if the install blocks for a long time.
            this.hmiDeviceMaintenanceExtension.HandleMessages(ScsClientTransferMessageCode.OSupdateStarted);

            // Proceed with installing the new OS image
            bool result = this.FirmwareInstaller.Install(this.HmiDeviceMaintenanceCommon.MessageHandler);

            // Exactly one of the succeeded or failed messages follows the started message, and the
            // install result is returned unchanged.
            if (result)
            {
                this.hmiDeviceMaintenanceExtension.HandleMessages(ScsClientTransferMessageCode.OSupdateSucceeded);
                return result;
            }

            this.hmiDeviceMaintenanceExtension.HandleMessages(ScsClientTransferMessageCode.OSupdateFailed);
            return result;
        }

        #endregion
    }
}
