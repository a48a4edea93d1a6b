using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Resources;
using System.Text;
using System.Threading;
using System.Timers;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Synchronizer;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.FeedbackService;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.HwConfiguration.Hmi.Model;
using Siemens.Welrator.Hmi.Transfer.Interfaces;
using Siemens.Welrator.Hmi.Transfer.LifeDeviceProxy;
using Siemens.Welrator.Hmi.Transfer.TransferProxies;
using Siemens.Welrator.Hmi.Transfer.Wrapper;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Device.Dlc.Common;
using Siemens.Welrator.Hmi.Utah.SystemDiagnosis;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// handles the process of the Download for a single device
    /// </summary>
    internal abstract partial class HmiDeviceLoaderULB : HmiDeviceLoader, IDisposable
    {
        public delegate void JobEventHandler(int id);

        private ILoadCommandExtension m_LoadCommandExtension;

        /// <summary>
        /// The device info from LifeDeviceService.DeviceInfo
        /// </summary>
        private DeviceInfoContainer m_deviceInfo;

        /// <summary>
        /// The device type from LifeDeviceService.DeviceInfo
        /// </summary>
        private IDeviceTypeInfo m_deviceTypeInfo;

        /// <summary>
        /// The jobbased synchronizer for the job monitoring.
        /// </summary>
        private IJobbasedSynchronizeInvoke m_jobBasedSynchronizer;

        private ISynchronizer m_Synchronizer;

        /// <summary>
        /// indicates whether the PWL should be overwritten or not.
        /// </summary>
        private bool m_overwritePWL;

        /// <summary>
        /// indicates whether the recipes should be overwritten or not.
        /// </summary>
        private bool m_overwriteRecipes;

        /// <summary>
        /// indicates whether the device should do an os update before download.
        /// </summary>
        private bool m_doOsUpdate;

        /// <summary>
        /// A List of files and folders which should be deleted before exit of the download thread.
        /// </summary>
        private List<string> m_filesAndFoldersToDelete;

        private int m_JobID = -1;

        private ITransferProxy m_proxy;

        private IDomainServiceProcessState m_ProcessState;

        private string m_actionInfoText;

        private System.Timers.Timer m_ticker;

        private ILoadMessage m_pwlLoadMessage;

        private ILoadMessage m_recipieLoadMessage;

        private IDownload m_downloadBL;

        private ICommand m_command;

        private ILifeDeviceProxyFactory m_lifeDeviceProxyFactory;

        /// <param name="device">the device</param>
        /// <param name="workingContext">the working context</param>
        protected HmiDeviceLoaderULB(IHmiDevice device, IWorkingContext workingContext)
            : base(device, workingContext)
        {
            this.DeviceMapping = new DeviceMapping(device);
            m_lifeDeviceProxyFactory = LifeDeviceProxyFactory.Singleton;
        }

        /// <summary>
        /// The load connection.
        /// </summary>
        /// <value>The load connection.</value>
        public ILoadConnection LoadConnection { get; set; }

        /// <summary>
        /// Indicates whether the PWL should be overwritten or not.
        /// </summary>
        protected bool OverwritePWL
        {
            get
            {
                return this.m_overwritePWL;
            }
        }

        /// <summary>
        /// Indicates whether the recipes should be overwritten or not.
        /// </summary>
        protected bool OverwriteRecipes
        {
            get
            {
                return this.m_overwriteRecipes;
            }
        }

        /// <summary>
        /// The device mapping.
        /// </summary>
        /// <value>The device mapping.</value>
        protected DeviceMapping DeviceMapping { get; private set; }

        /// <summary>
        /// Gets or sets the JobId's from the job synchronizer
        /// </summary>
        /// <value>The job ID.</value>
        protected int JobID
        {
            get
            {
                return this.m_JobID;
            }

            set
            {
                this.m_JobID = value;
            }
        }

        /// <summary>
        /// Gets or sets the cancel delegate.
        /// </summary>
        /// <value>The cancel delegate.</value>
        protected Action CancelDelegate { get; set; }

        /// <summary>
        /// Gets or sets the display strategy.
        /// </summary>
        /// <value>The display strategy.</value>
        protected DisplayStrategy DisplayStrategy { get; set; }

        /// <summary>
        /// Gets or sets the parent message cell.
        /// </summary>
        /// <value>The parent message cell.</value>
        protected IMessageCell ParentMessageCell { get; set; }

        /// <summary>
        /// The load command extension.
        /// </summary>
        /// <value>The load command extension.</value>
        protected ILoadCommandExtension LoadCommandExtension
        {
            get
            {
                return this.m_LoadCommandExtension;
            }

            set
            {
                this.m_LoadCommandExtension = value;
            }
        }

        /// <summary>
        /// The jobbased synchronizer.
        /// </summary>
        /// <value>The job based synchronizer.</value>
        protected IJobbasedSynchronizeInvoke JobBasedSynchronizer
        {
            get
            {
                return this.m_jobBasedSynchronizer;
            }

            set
            {
                this.m_jobBasedSynchronizer = value;
            }
        }

        /// <summary>
        /// The general synchronizer.
        /// </summary>
        /// <value>The synchronizer.</value>
        protected ISynchronizer Synchronizer
        {
            get
            {
                return this.m_Synchronizer;
            }

            set
            {
                this.m_Synchronizer = value;
            }
        }

        /// <summary>
        /// Gets the device info.
        /// </summary>
        /// <value>The device info.</value>
        protected DeviceInfoContainer DeviceInfo
        {
            get
            {
                // Built once and cached; later changes to the transfer mode or the addresses are
                // not picked up.
                if (m_deviceInfo == null)
                {
                    m_deviceInfo = new DeviceInfoContainer();

                    m_deviceInfo.DeviceType = DeviceTypeInfo.InternalVersionAndName;

                    string linkType = string.Empty;
                    List<string> transferModes = new List<string>(DownloadUtils.GetTransferModes(this.Device.CoreObject));

                    switch (Device.TransferMode)
                    {
                        case TransferModeEnum.Ethernet:
                            linkType = "Ethernet";
                            break;

                        case TransferModeEnum.S7Ethernet:
                            linkType = "S7Ethernet";
                            break;

                        case TransferModeEnum.File:
                            linkType = "File";
                            break;

                        case TransferModeEnum.Http:
                            linkType = "Http";
                            break;

                        case TransferModeEnum.MPI_DP:
                            linkType = "MpiDp";
                            break;

                        case TransferModeEnum.Serial:
                            linkType = "Serial";
                            break;

                        case TransferModeEnum.SerialPpi:
                            linkType = "SerialPpi";
                            break;

                        // USB maps to S7Usb when the device offers it, and to plain Usb otherwise.
                        case TransferModeEnum.Usb:
                            if (transferModes.Contains("S7Usb"))
                            {
                                linkType = "S7Usb";
                            }
                            else
                            {
                                linkType = "Usb";
                            }

                            break;

                        case TransferModeEnum.UsbPpi:
                            linkType = "UsbPpi";
                            break;
                    }

                    // A link type the device does not offer, or none at all, is replaced by the
                    // device's default transfer mode.
                    if (!transferModes.Contains(linkType))
                    {
                        linkType = DownloadUtils.GetDefaultTransferMode(this.Device.CoreObject);
                    }

                    m_deviceInfo.DeviceLink = string.Empty;
                    m_deviceInfo.DeviceLinkParam = string.Empty;

                    if (linkType == "Serial")
                    {
                        m_deviceInfo.DeviceLink = Device.SerialPort;
                        m_deviceInfo.DeviceLinkParam = DownloadUtils.MapBaudRate(DownloadUtils.GetBestBaudRateFromDevice(Device));
                    }
                    else if (linkType == "MpiDp")
                    {
                        m_deviceInfo.DeviceLink = "MPI";
                        m_deviceInfo.DeviceLinkParam = IPAddressHelper.GetMpiDpAdressFromDeviceAsString(Device);
                    }
                    else if (linkType == "Ethernet")
                    {
                        m_deviceInfo.DeviceLink = "ETHERNET";
                        if (Device.UseDeviceAddress)
                        {
                            IPAddress ipAddress = IPAddressHelper.GetIPAdressFromDeviceAsIpAdress(Device);
                            m_deviceInfo.DeviceLinkParam = ipAddress.ToString();
                        }
                        else
                        {
                            m_deviceInfo.DeviceLinkParam = Device.ComputerNameOrIP;
                        }
                    }
                    else if (linkType == "S7Ethernet")
                    {
                        m_deviceInfo.DeviceLink = "S7ETHERNET";
                        m_deviceInfo.DeviceLinkParam = Device.ComputerNameOrIP;
                    }
                    else if (linkType == "Usb")
                    {
                        m_deviceInfo.DeviceLink = "USB";
                    }
                    else if (linkType == "UsbPpi")
                    {
                        m_deviceInfo.DeviceLink = "SERIAL_VIAUSB-PPICABLE_";
                    }
                    else if (linkType == "SerialPpi")
                    {
                        m_deviceInfo.DeviceLink = this.Device.SerialPort;
                        m_deviceInfo.DeviceLinkParam = DownloadUtils.MapBaudRate(DownloadUtils.GetBestBaudRateFromDevice(Device));
                    }
                    else if (linkType == "Http")
                    {
                        m_deviceInfo.DeviceLink = "HTTP";
                        m_deviceInfo.DeviceLinkParam = this.Device.HttpAddress;
                    }
                    else if (linkType == "S7Usb")
                    {
                        m_deviceInfo.DeviceLink = "S7USB";
                    }
                    else
                    {
                        m_deviceInfo.DeviceLink = "COM1";
                        m_deviceInfo.DeviceLinkParam = "115200";
                    }
                }

                return m_deviceInfo;
            }
        }

        /// <summary>
        /// The feedback context.
        /// </summary>
        /// <value>The feedback context.</value>
        protected IFeedbackContext FeedbackContext { get; set; }

        /// <summary>
        /// Gets a List of files and folders which should be deleted before exit of the download thread.
        /// </summary>
        /// <value>The files and folder to delete.</value>
        protected List<string> FilesAndFolderToDelete
        {
            get
            {
                if (m_filesAndFoldersToDelete == null)
                {
                    m_filesAndFoldersToDelete = new List<string>();
                }

                return m_filesAndFoldersToDelete;
            }
        }

        /// <summary>
        /// The transfer proxy.
        /// </summary>
        /// <value>The transfer proxy.</value>
        protected ITransferProxy TransferProxy
        {
            get
            {
                return this.m_proxy;
            }

            set
            {
                this.m_proxy = value;
            }
        }

        /// <summary>
        /// The process status.
        /// </summary>
        /// <value>The process status.</value>
        protected IDomainServiceProcessState ProcessStatus
        {
            get
            {
                return m_ProcessState;
            }

            set
            {
                m_ProcessState = value;
            }
        }

        /// <summary>
        /// The LifeDeviceProxy factory.
        /// </summary>
        /// <value>The life device proxy factory.</value>
        protected LifeDeviceProxyFactory LifeDeviceProxyFactory
        {
            set
            {
                this.m_lifeDeviceProxyFactory = value;
            }
        }

        /// <summary>
        /// Gets the resource manager.
        /// </summary>
        /// <value>The resource manager.</value>
        protected ResourceManager ResourceManager
        {
            get
            {
                // A new ResourceManager is created on each access; its strings come from the
                // DownloadService resources.
                return new ResourceManager(typeof(DownloadService));
            }
        }

        /// <summary>
        /// Gets the device type.
        /// </summary>
        /// <value>The device type.</value>
        private IDeviceTypeInfo DeviceTypeInfo
        {
            get
            {
                if (m_deviceTypeInfo == null)
                {
                    m_deviceTypeInfo = this.Device.GetDeviceTypeInfo();
                }

                return m_deviceTypeInfo;
            }
        }

        /// <summary>
        /// Determines whether the connected device is the configured one.
        /// </summary>
        /// <param name="ldInfo">The life device info.</param>
        /// <returns>true if the device is correct; otherwise false.</returns>
        protected abstract bool IsCorrectDevice(LifeDeviceInfo ldInfo);

        /// <summary>
        /// Determines whether the connected device has the correct version.
        /// </summary>
        /// <param name="ldInfo">The life device info.</param>
        /// <returns>true if the version is correct; otherwise false.</returns>
        protected abstract bool IsCorrectVersion(LifeDeviceInfo ldInfo);

        /// <summary>
        /// Initializes the check.
        /// </summary>
        /// <param name="msgPathFactory">Message path factory of the current download loader.</param>
        /// <param name="downloadMessageHeadline">Download message headline of the current download loader.</param>
        /// <param name="downloadConnection">Download connection of the current download loader.</param>
        /// <param name="command">The command.</param>
        public override void InitCheck(IMessagePathFactory msgPathFactory, ILoadMessageHeadline downloadMessageHeadline, ILoadConnection downloadConnection, ICommand command)
        {
            if (msgPathFactory == null)
            {
                throw new ArgumentNullException("msgPathFactory");
            }

            base.InitCheck(msgPathFactory, downloadMessageHeadline, downloadConnection, command);

            this.DisplayStrategy = msgPathFactory.DisplayStrategy;

            this.FeedbackContext = msgPathFactory.FeedbackContext;

            this.LoadConnection = downloadConnection;

            m_command = command;
        }

        /// <summary>
        /// Initializes the download.
        /// </summary>
        /// <param name="downloadBL">The download business logic object.</param>
        /// <param name="msgPathFactory">The current message path factory.</param>
        /// <param name="processState">State of the process.</param>
        /// <param name="downloadMessageHeadline">The download message headline.</param>
        /// <param name="target">The target.</param>
        /// <param name="command">The command.</param>
        public override void InitDownload(IDownload downloadBL, IMessagePathFactory msgPathFactory, IDomainServiceProcessState processState, ILoadMessageHeadline downloadMessageHeadline, ICoreObject target, ICommand command)
        {
            if (msgPathFactory == null)
            {
                throw new ArgumentNullException("msgPathFactory");
            }

            base.InitDownload(downloadBL, msgPathFactory, processState, downloadMessageHeadline, target, command);

            this.DisplayStrategy = msgPathFactory.DisplayStrategy;

            this.ParentMessageCell = msgPathFactory.GetMessageCell(target as IBrowsable);

            this.FeedbackContext = msgPathFactory.FeedbackContext;

            m_downloadBL = downloadBL;

            this.TestAndCorrectTransferSettings();

            this.ProcessStatus = processState;

            ISynchronizeInvoke synchronizer = WorkingContext.DlcManager.Load("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer", true) as ISynchronizeInvoke;

            this.JobBasedSynchronizer = synchronizer as IJobbasedSynchronizeInvoke;

            this.Synchronizer = synchronizer as ISynchronizer;

            this.LoadCommandExtension = WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.LoadService.LoadCommands", true) as ILoadCommandExtension;

            // ticker for set ActionInfo in Download ProcessView
            m_ticker = new System.Timers.Timer();
            // The period is in milliseconds, so the action info shown in the process view is
            // refreshed five times a second.
            m_ticker.Interval = 200;
            m_ticker.Elapsed += this.SetActionInfo;
            m_ticker.Enabled = true;
            m_ticker.Start();
        }

        /// <summary>
        /// Perform action(s) before the download.
        /// </summary>
        /// <returns>true, if the steps were successful; otherwise false</returns>
        public override bool PreDownload()
        {
            if (!base.PreDownload())
            {
                return false;
            }

            // m_doOsUpdate is set only by CheckAgain, when the user answers the OS update
            // question; without that answer no update runs.
            if (!m_doOsUpdate)
            {
                // no OS update required.
                return true;
            }

            // Reached only with m_doOsUpdate set, so this branch depends only on the result of
            // DoAutoOsUpdate. A false result is reported as an aborted update.
            if (m_doOsUpdate && this.DoAutoOsUpdate())
            {
                // Waits for the panel to restart after the OS update before it is queried again;
                // the delay comes from the device mapping.
                Thread.Sleep(this.DeviceMapping.OsUpdateWaitTime);

                ILifeDeviceProxy lifeDeviceProxy = this.GetLifeDeviceProxy();

                // The device info is read at most twice. The first successful read counts as a
                // completed OS update; if both fail, a timeout message is logged.
                for (int attempts = 0; attempts < 2; attempts++)
                {
                    LifeDeviceInfo devInfo;
                    if (lifeDeviceProxy.GetDeviceInfo(SecurePassword.Create(""), out devInfo))
                    {
                        // os update was successful.
                        return true;
                    }
                }

                this.FeedbackContext.Log("HmiDownloadFeedback", "TRANSFER_ERROR", this.DisplayStrategy, new MessageCellParameters(null, new object[] { this.ResourceManager.GetString("OSUpdateTimeout") }), null, this.ParentMessageCell);
            }
            else
            {
                this.FeedbackContext.Log("HmiDownloadFeedback", "TRANSFER_ERROR", this.DisplayStrategy, new MessageCellParameters(null, new object[] { this.ResourceManager.GetString("OSUpdateAborted") }), null, this.ParentMessageCell);
            }

            return false;
        }

        /// <summary>
        /// Perform action(s) after the download.
        /// </summary>
        public override void EndDownload()
        {
            // Assumes InitDownload created the ticker. Dispose checks for null instead, because it
            // may run without a download.
            m_ticker.Stop();
            m_ticker.Elapsed -= this.SetActionInfo;
            m_ticker.Dispose();
            m_ticker = null;
        }

        /// <summary>
        /// Cleans up all resources which are acquired during the download process.
        /// </summary>
        public override void CleanUp()
        {
            // Deletion failures caused by missing access rights are logged and skipped, so the
            // remaining entries are still removed. Other IO exceptions are not caught here.
            base.CleanUp();
            this.ProcessStatus = null;
            foreach (string fileOrFolder in this.FilesAndFolderToDelete)
            {
                try
                {
                    if (Directory.Exists(fileOrFolder))
                    {
                        // Deletes folders recursively together with their content.
                        Directory.Delete(fileOrFolder, true);
                    }
                    else if (File.Exists(fileOrFolder))
                    {
                        File.Delete(fileOrFolder);
                    }
                }
                catch (UnauthorizedAccessException exception)
                {
                    DownloadUtils.LogException(this, exception);
                }
            }
        }

        /// <summary>
        /// Checks the necessity of a compile.
        /// </summary>
        /// <returns>true or  false</returns>
        /// <param name="objectsToCompileList">The Compile object list</param>
        public override bool CheckForNeedCompile(IList<NeedCompile> objectsToCompileList)
        {
            if (objectsToCompileList == null)
            {
                throw new ArgumentNullException("objectsToCompileList");
            }

            if (m_command.WorkingContext != null && m_command.WorkingContext.Scope == "CardReader")
            {
                return false;
            }

            // Both the device and its consistency check are queued, and true is returned so that
            // the framework decides whether a compile actually runs.
            objectsToCompileList.Add(new NeedCompile(this.Device.CoreObject, "HmiDevice"));
            objectsToCompileList.Add(new NeedCompile(this.Device.CoreObject, "CONSISTENCY"));

            // we don't know here if a compile is needed. So the framework dicide it.
            return true;
        }

        /// <summary>
        /// Checks and modifies the download request, and adds new information if available.
        /// </summary>
        /// <returns>true or false</returns>
        public override bool CheckAndModifyDownloadRequest()
        {
            // In the card reader scope, the offline download is rejected before any other check,
            // and the compile check in CheckForNeedCompile is skipped as well.
            if (m_command.WorkingContext != null && m_command.WorkingContext.Scope == "CardReader")
            {
                return this.HandleCardReaderScope();
            }

            if (!base.CheckAndModifyDownloadRequest())
            {
                return false;
            }

            // The pdata.files list in the generates folder marks the compiled data; without it
            // there is nothing to transfer and the request is rejected.
            if (!this.CompiledDataFilesAvailable())
            {
                this.AddTransferInfoFileNotFoundMessage();
                return false;
            }

            if (!this.HandleLifeDeviceInfo())
            {
                return false;
            }

            if (!this.HandleOverwriteCategoryLine())
            {
                return false;
            }

            this.HandleFileTransferMode();
            return true;
        }

        /// <summary>
        /// Adds the transfer info file not found message.
        /// </summary>
        private void AddTransferInfoFileNotFoundMessage()
        {
            if (this.DownloadMessageCategoryLine != null)
            {
                this.DownloadMessageCategoryLine.AddMessage(this.Device.CoreObject, "HmiDownloadFeedback", "TransferInfoFileNotFound", null);
            }
        }

        /// <summary>
        /// Handles the life device info.
        /// </summary>
        /// <returns>true or false</returns>
        private bool HandleLifeDeviceInfo()
        {
            LifeDeviceInfo devInfo;
            // With the Http transfer mode, a failed settings check is not treated as a connection
            // error; the download request goes on and devInfo may be null.
            if (!this.CheckDownloadSettings(out devInfo) && this.Device.TransferMode != TransferModeEnum.Http)
            {
                this.ShowConnnectionErrorMessage();
                return false;
            }

            if (devInfo != null)
            {
                if (!this.IsCorrectDevice(devInfo))
                {
                    this.ShowIncorrectDeviceMessage();
                }
                else if (ErrorCodeLocal.ERR_OS_INCOMPATIBLE != devInfo.ErrorCode)
                {
                    // Anyway the os update is required to go on.
                    if (!this.IsCorrectVersion(devInfo))
                    {
                        // PC-OP devices get a runtime version message; other panels get the OS
                        // update question or the wrong-OS message.
                        if (devInfo.DeviceType == "PC-OP")
                        {
                            this.ShowIncorrectRuntimeVersionMessage();
                        }
                        else
                        {
                            this.ShowIncorrectVersionMessage();
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Handles the file transfer mode.
        /// </summary>
        private void HandleFileTransferMode()
        {
            if (this.Device.TransferMode == TransferModeEnum.File)
            {
                // transfer mode is File: Show message.
                this.DownloadMessageCategoryLine.AddMessage(this.Device.CoreObject, "HmiDownloadFeedback", "HmiTransferFileInformationCategoryDetail", new string[] { this.Device.PathToTargetOS }, null);
            }
        }

        /// <summary>
        /// Handles the overwrite category line.
        /// </summary>
        private bool HandleOverwriteCategoryLine()
        {
            ILoadMessageCategoryLine overwriteCategoryLine = this.MessageHeadline.AddCategoryLine("HMI_TRANSFER_OVERWRITE", 1000, "HmiDownloadFeedback", "HMI_TRANSFER_OVERWRITE");

            if (overwriteCategoryLine == null)
            {
                return false;
            }

            // The question messages are created once and reused on later checks, so the user's
            // earlier answers and CheckAgain callbacks are kept.
            if (m_pwlLoadMessage == null)
            {
                m_pwlLoadMessage = overwriteCategoryLine.AddMessage(this.Device.CoreObject, "HmiDownloadFeedback", "QuestionOverwritePWL", null, new CheckAgain(this.CheckAgain));
            }
            else
            {
                overwriteCategoryLine.AddMessage(m_pwlLoadMessage);
            }

            if (m_recipieLoadMessage == null)
            {
                m_recipieLoadMessage = overwriteCategoryLine.AddMessage(this.Device.CoreObject, "HmiDownloadFeedback", "QuestionOverwriteRecipes", null, new CheckAgain(this.CheckAgain));
            }
            else
            {
                overwriteCategoryLine.AddMessage(m_recipieLoadMessage);
            }

            return true;
        }

        /// <summary>
        /// Handles the card reader scope.
        /// </summary>
        /// <returns>true or false</returns>
        private bool HandleCardReaderScope()
        {
            ILoadMessageCategoryLine categoryLine = this.MessageHeadline.LookForCategoryLine("HMI_TRANSFER_ERROR");
            if (categoryLine == null)
            {
                categoryLine = this.MessageHeadline.AddCategoryLine("HMI_TRANSFER_ERROR", 1000, "HmiDownloadFeedback", "HMI_TRANSFER_ERROR");
            }

            categoryLine.AddMessage(this.Device.CoreObject, "HmiDownloadFeedback", "OfflineDownloadNotSupportedError", null, null);

            return false;
        }

        /// <summary>
        /// Releases all resources used by this <see cref="Siemens.Welrator.Hmi.Transfer.HmiDeviceLoaderULB"/> object.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (this.m_ticker != null)
            {
                this.m_ticker.Stop();
                this.m_ticker.Elapsed -= this.SetActionInfo;
                this.m_ticker.Dispose();
                this.m_ticker = null;
            }

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Checks the download settings on the device.
        /// </summary>
        /// <param name="ldInfo">The life device info read from the device.</param>
        /// <returns>true if the transfer settings are valid; otherwise false.</returns>
        protected virtual bool CheckDownloadSettings(out LifeDeviceInfo ldInfo)
        {
            if (!this.GetLifeDeviceProxy().IsValidTransferSetting(out ldInfo))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the life device proxy.
        /// </summary>
        /// <returns>the proxy</returns>
        protected ILifeDeviceProxy GetLifeDeviceProxy()
        {
            if (this.LoadConnection == null)
            {
                throw new InvalidOperationException("A suitable LoadConnection is needed here for proper functionality. Or can we do this in another way?");
            }

            IConnection hmiCustomServiceConnection = this.LoadConnection.GetConnectionOfConnectionType("Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiClassic");

            if (hmiCustomServiceConnection == null)
            {
                throw new InvalidOperationException("A suitable Connection is needed here for proper functionality. Or can we do this in another way?");
            }

            if (hmiCustomServiceConnection.Node == null)
            {
                throw new InvalidOperationException("A suitable Node is needed here for proper functionality. Or can we do this in another way?");
            }

            // All three guards above throw rather than return null, so callers can use the proxy
            // without a null check.
            return m_lifeDeviceProxyFactory.Create(hmiCustomServiceConnection.Node, DeviceMapping);
        }

        /// <summary>
        /// Shows the incorrect device message.
        /// </summary>
        protected virtual void ShowIncorrectDeviceMessage()
        {
            ILoadMessageCategoryLine overwriteCategoryLine = this.MessageHeadline.AddCategoryLine("HMI_TRANSFER_WRONG_DEVICE", 1000, "HmiDownloadFeedback", "HMI_TRANSFER_WRONG_DEVICE");

            if (overwriteCategoryLine != null)
            {
                overwriteCategoryLine.AddMessage(this.Device.CoreObject, "HmiDownloadFeedback", "TRANSFER_WRONG_DEVICE_VERSION", null, new CheckAgain(this.CheckAgain));
            }
        }

        /// <summary>
        /// Shows the connnection error message.
        /// </summary>
        protected virtual void ShowConnnectionErrorMessage()
        {
            ILoadMessageCategoryLine categoryLine = this.MessageHeadline.AddCategoryLine("TRANSFER_CONNECTION_LOST", 1000, "HmiDownloadFeedback", "TRANSFER_CONNECTION_LOST");

            if (categoryLine != null)
            {
                categoryLine.AddMessage(this.Device.CoreObject, "HmiDownloadFeedback", "TRANSFER_CONNECTION_LOST_ERROR", null, new CheckAgain(this.CheckAgain));
            }
        }

        /// <summary>
        /// Shows the incorrect version message.
        /// </summary>
        protected virtual void ShowIncorrectVersionMessage()
        {
            if (!this.Device.MPIRouting && this.SupportsCurrentTransferModeInProSave())
            {
                // An OS update is offered only when MPI routing is off and ProSave supports the
                // current transfer mode; otherwise only the wrong-OS message is shown, with no
                // option.
                ILoadMessageCategoryLine overwriteCategoryLine = this.MessageHeadline.AddCategoryLine("HMI_TRANSFER_OSUPDATE", 1000, "HmiDownloadFeedback", "HMI_TRANSFER_OSUPDATE");

                if (overwriteCategoryLine != null)
                {
                    overwriteCategoryLine.AddMessage(this.Device.CoreObject, "HmiDownloadFeedback", "TRANSFER_OS_UPDATE_REQUIRED", null, new CheckAgain(this.CheckAgain));
                }
            }
            else
            {
                ILoadMessageCategoryLine overwriteCategoryLine = this.MessageHeadline.AddCategoryLine("HMI_TRANSFER_NO_OSUPDATE", 1000, "HmiDownloadFeedback", "HMI_TRANSFER_NO_OSUPDATE");
                // Unlike the other message helpers, this branch does not check the added category
                // line for null.
                overwriteCategoryLine.AddMessage(this.Device.CoreObject, "HmiDownloadFeedback", "TRANSFER_WRONG_OS_VERSION", null, null);
            }
        }

        /// <summary>
        /// Shows the incorrect runtime version message.
        /// </summary>
        protected virtual void ShowIncorrectRuntimeVersionMessage()
        {
            ILoadMessageCategoryLine overwriteCategoryLine = this.MessageHeadline.AddCategoryLine("HMI_TRANSFER_WRONG_RUNTIME_VERSION", 1000, "HmiDownloadFeedback", "HMI_TRANSFER_WRONG_RUNTIME_VERSION");

            if (overwriteCategoryLine != null)
            {
                overwriteCategoryLine.AddMessage(this.Device.CoreObject, "HmiDownloadFeedback", "TRANSFER_WRONG_RUNTIME_VERSION", null, new CheckAgain(this.CheckAgain));
            }
        }

        /// <summary>
        /// Tests and corrects the transfer settings.
        /// </summary>
        protected void TestAndCorrectTransferSettings()
        {
            System.Collections.Generic.IList<string> transferModes = DlcCommon.GetPropertyValue(this.Device.CoreObject, "Transfer_ESInterfaces") as string[];

            // When the selected transfer mode is not among the device's interfaces, it is replaced
            // by the default interface. Usb also counts as a match for S7Usb.
            if (transferModes != null && transferModes.Count > 0)
            {
                bool found = false;
                string transferModeSelected = this.Device.TransferMode.ToString();

                foreach (string mode in transferModes)
                {
                    if (transferModeSelected.Equals(mode, StringComparison.InvariantCultureIgnoreCase))
                    {
                        found = true;
                        break;
                    }
                    else if (transferModeSelected.Equals("Usb", StringComparison.InvariantCultureIgnoreCase) &&
                                mode.Equals("S7Usb", StringComparison.InvariantCultureIgnoreCase))
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    string transferMode = DlcCommon.GetPropertyValue(this.Device.CoreObject, "Transfer_ESDefaultInterface") as string;

                    // Enum.Parse throws if the default interface value is missing or is not a
                    // TransferModeEnum name, and it never returns null.
                    object transferType = Enum.Parse(typeof(TransferModeEnum), transferMode, true);
                    if (transferType != null)
                    {
                        this.Device.TransferMode = (TransferModeEnum)transferType;
                    }
                }
            }
        }

        /// <summary>
        /// Logs an exception.
        /// </summary>
        /// <param name="exception">The exception to log.</param>
        protected void LogException(Exception exception)
        {
            ErrorLogFile.AddMessageToLogFile(this, exception);
            DownloadUtils.WriteLog(exception.ToString());
        }

        /// <summary>
        /// Copies the device mapping file to the (new) target directory
        /// </summary>
        /// <param name="newTargetDir">The new target dir.</param>
        protected void CopyDeviceMappingToTargetDir(string newTargetDir)
        {
            string deviceMappingFilelName = Path.Combine(newTargetDir, "DeviceMapping.xml");

            DownloadUtils.CopyFileNotReadOnly(this.DeviceMapping.AbsoluteDeviceMappingFilePath, deviceMappingFilelName);
        }

        /// <summary>
        /// Method to disconnect from proxy
        /// </summary>
        protected void DisconnectFromProxy()
        {
            this.TransferProxy.NewMessageBox -= this.OnNewMessageBox;
            this.TransferProxy.NewProgressText -= this.OnNewProgressText;
            this.TransferProxy.NewProgressValue -= this.OnNewProgressValue;
            this.TransferProxy.TransferFinished -= this.OnTransferFinished;
            this.ProcessStatus.ProcessStateChangedEvent -= new ProcessStateEventHandler(this.OnProcessStateChangedEvent);
            CancelDelegate = null;
        }

        /// <summary>
        /// Raises the transfer finished event.
        /// </summary>
        protected virtual void OnTransferFinished()
        {
            // JobID is positive only while a background job is running; the callback is ignored
            // otherwise, so a late or repeated finish event does not end a job twice.
            if (JobID > 0)
            {
                if (JobBasedSynchronizer.InvokeRequired)
                {
                    // Re-enters on the job's synchronizer thread so that EndJob, the reset and the
                    // unsubscribing run there and not on the transfer thread.
                    JobBasedSynchronizer.Invoke(new Action(OnTransferFinished), new object[0], JobID);
                    return;
                }

                JobBasedSynchronizer.EndJob(JobID);
                // Resetting to -1 stops the progress and text handlers from marshalling onto a job
                // that has already ended.
                JobID = -1;
                m_actionInfoText = null;
                // Detaches every transfer proxy handler and the process state handler and clears
                // the cancel delegate, so this loader gets no more callbacks after the transfer.
                DisconnectFromProxy();
            }
        }

        /// <summary>
        /// Handles the new message box event
        /// </summary>
        /// <param name="szMessage">Messagetext to poput up.
        /// Note: The received string is error coded and can only be given to internal pendents what they can do nothing with.
        ///       The string is also received for the waiting message box responses which could inform about the end of the operation.</param>
        /// <param name="szCaption">The sz caption.</param>
        /// <param name="lastError">The last error.</param>
        /// <param name="type">Message box type which can be YES_NO_CANCEL, YES_NO or OKCANCEL only supported (MB_YESNOCANCEL = 0x03, MB_YESNO = 0x04, MB_OKCANCEL = 0x01)</param>
        /// <param name="defaultBtn">Default button id.</param>
        /// <returns>Message box result; here just the default button (or iOKAY) as the HmiCustomService can't handle that information</returns>
        protected virtual int OnNewMessageBox(string szMessage, string szCaption, enTrCeResult lastError, int type, int defaultBtn)
        {
            // This error code means the panel already runs the current OS. It is shown as a fixed,
            // logged text instead of the coded message string.
            if (lastError == enTrCeResult.eMakeHmiresultNoOstransferCurrentos)
            {
                this.OnNewProgressText(this.ResourceManager.GetString("TRANSFER_WRONG_OSVERSION_TEXT"), true);
            }
            else
            {
                this.OnNewProgressText(szMessage, false);
            }

            // The default button is always returned, because the caller cannot use the user's
            // answer.
            return defaultBtn;
        }

        /// <summary>
        /// Called when [process state changed event].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ProcessStateEventArgs"/> instance containing the event data.</param>
        protected virtual void OnProcessStateChangedEvent(object sender, ProcessStateEventArgs e)
        {
            // Cancel runs once: after a cancelling or interrupted state, the handler unsubscribes
            // itself so further state changes do not call the cancel delegate again.
            if (e.ProcessState == ProcessState.Cancelling || e.ProcessState == ProcessState.Interrupted)
            {
                // The delegate is copied to a local so that DisconnectFromProxy clearing it on
                // another thread cannot cause a null call between the check and the invoke.
                Action cancelDelegate = this.CancelDelegate;
                if (cancelDelegate != null)
                {
                    cancelDelegate();
                }

                ProcessStatus.ProcessStateChangedEvent -= new ProcessStateEventHandler(OnProcessStateChangedEvent);
            }
        }

        /// <summary>
        /// Shows the message box from ID.
        /// </summary>
        /// <param name="idString">The message id.</param>
        /// <returns>The result of the message box.</returns>
        protected int ShowMessageBoxFromID(string idString)
        {
            // The ticker is paused while the modal message is open and restarted afterwards. This
            // method requires InitDownload to have run, because m_ticker is otherwise null.
            m_ticker.Stop();

            int retValue = 0;
            TransferLinkToHelpUserControl.LinkToHelpData linkToHelpData;
            linkToHelpData.workingContext = this.WorkingContext;

            // Only these three ids get their own help link; every other id falls back to the
            // generic TRANSFER_ERROR help.
            if (idString == "TRANSFER_OSUPDATE_REQUIRED" || idString == "TRANSFER_CONNECTION_FAILURE" || idString == "TRANSFER_WRONG_DEVICE_FAILURE")
            {
                linkToHelpData.msgID = idString;
            }
            else
            {
                linkToHelpData.msgID = "TRANSFER_ERROR";
            }

            MessageCellParameters messageCellParams = null;

            if (idString == "TRANSFER_COPY_TO_PATH_FAILURE")
            {
                messageCellParams = new MessageCellParameters(null, null, false, new object[] { this.Device.FileTargetDir });
            }
            else
            {
                Type type = typeof(TransferLinkToHelpUserControl);
                IMessageCellUISimple messageUI = new MessageCellUISimple(linkToHelpData, type.Assembly.Location, type.FullName);
                messageCellParams = new MessageCellParameters(null, null, false, new object[] { idString, messageUI });
            }

            this.FeedbackContext.SetTitle("TransferException", typeof(DownloadService), null);
            IMessageCell messageCell = this.FeedbackContext.Log("HmiDownloadFeedback", idString, DisplayStrategy.Modal, messageCellParams);

            if (messageCell != null)
            {
                // Maps the user's answer to bit values 1, 2, 4 and 8. A missing cell or any other
                // answer returns 0.
                switch (messageCell.ConfirmationResult)
                {
                    case ConfirmationResult.Cancel:
                        retValue = 0x01;
                        break;
                    case ConfirmationResult.No:
                        retValue = 0x02;
                        break;
                    case ConfirmationResult.Yes:
                        retValue = 0x04;
                        break;
                    case ConfirmationResult.Restart:
                        retValue = 0x08;
                        break;
                }
            }

            m_ticker.Start();
            return retValue;
        }

        /// <summary>
        /// Proceeds a ProSave ecavation of an OS update command
        /// </summary>
        /// <returns>true or false</returns>
        protected bool DoAutoOsUpdate()
        {
            DownloadUtils.WriteLog("DoAutoOsUpdate()");
            string strImagePath = this.DeviceMapping.ImageFilePath;
            if (!File.Exists(strImagePath))
            {
                MessageCellParameters messageInput = new MessageCellParameters(null, new object[] { strImagePath });
                IMessageCell messageCell = this.FeedbackContext.Log("HmiDownloadFeedback", "ImageFile_Missing", DisplayStrategy.ModeLess, messageInput);
                this.FeedbackContext.Log("HmiDownloadFeedback", "TRANSFER_ERROR", this.DisplayStrategy, new MessageCellParameters(null, new object[] { messageCell.Text }), null, this.ParentMessageCell);
                return false;
            }

            // The image path is quoted so that paths containing spaces stay a single argument.
            string OSUpdateParams = "/DOWNLOAD \"" + strImagePath + "\"";

            string logDevice = this.GetLogDevice();
            // An empty log device stops the OS update. GetLogDevice returns empty when there is no
            // load connection or no HmiClassic connection, and otherwise at least "S7ONLINE".
            if (string.IsNullOrEmpty(logDevice))
            {
                return false;
            }

            // The log device is prepended as an extra parameter, e.g.
            // "/$ExtParam$LogDevice$\"S7ONLINE\" /DOWNLOAD \"<image>\"".
            if (logDevice != null)
            {
                OSUpdateParams = string.Format("/$ExtParam$LogDevice$\"{0}\" {1}", logDevice, OSUpdateParams);
            }

            ProSaveAutomationExClass executor = new ProSaveAutomationExClass();

            string deviceName = this.DeviceMapping.ProSaveDeviceName;

            // The ProSave configuration is reloaded from the transfer folder before the device
            // name is queried, so IsCmdSupported sees the device definitions of this mapping.
            if (!executor.ReinitializeXmlConfigFiles(this.DeviceMapping.AbsoluteTransferFolderPath))
            {
                return false;
            }

            object argResult = null;

            DownloadUtils.WriteLog("IsCmdSupported: OSUPDATE for " + deviceName + " ?");

            if (!executor.IsCmdSupported(deviceName, "OSUPDATE", ref argResult))
            {
                DownloadUtils.WriteLog("NO");
                return false;
            }

            DownloadUtils.WriteLog("YES");
            if (!executor.SetUIMode(69905))
            {
                return false;
            }

            this.SubscribeToProSaveEvents(executor);

            object argLastError = RuntimeInteropServiceWrapper.GetVariantWrapper(null);

            ushort lCID = DownloadUtils.GetLCID();

            object argLcid = RuntimeInteropServiceWrapper.GetVariantWrapper(lCID);

            object argOsUpdateLog = RuntimeInteropServiceWrapper.GetVariantWrapper(argResult);

            this.JobID = this.LoadCommandExtension.JobId4BackgroundJobs;

            // When no background job id is available, the update command is never executed and the
            // method still returns true, so PreDownload goes on to wait and poll the device.
            if (this.JobID != -1)
            {
                this.JobBasedSynchronizer.BeginJob(JobID);

                DownloadUtils.WriteLog("Do OSUpdate now with: ");
                DownloadUtils.WriteLog("DeviceType          : " + deviceName);
                DownloadUtils.WriteLog("DeviceLink          : " + this.DeviceInfo.DeviceLink);
                DownloadUtils.WriteLog("DeviceLinkParams    : " + this.DeviceInfo.DeviceLinkParam);
                DownloadUtils.WriteLog("OSUpdateParams      : " + OSUpdateParams);
                DownloadUtils.WriteLog("langId              : " + lCID);
                DownloadUtils.WriteLog("LogDevice           : " + logDevice);

                // ExecuteCmd only starts the OS update; completion is reported through the ProSave
                // events, so a false return here must unsubscribe at once because no finish event
                // will end the job.
                if (!executor.ExecuteCmd(deviceName, "OSUPDATE", this.DeviceInfo.DeviceLink, this.DeviceInfo.DeviceLinkParam, OSUpdateParams, 0, ref argLcid, ref argLastError, ref argOsUpdateLog))
                {
                    this.UnsubscribeFromProSaveEvents(executor);
                    return false;
                }

                // Blocks until the job begun above is ended, which happens in
                // OnProSaveEvExecCmdFinished. If the finish event never arrives, this wait does
                // not return.
                this.Synchronizer.WaitForJob(this.JobID);

                this.UnsubscribeFromProSaveEvents(executor);

                object argErrorCode = RuntimeInteropServiceWrapper.GetVariantWrapper(0u);

                object argInternalErrorCode = RuntimeInteropServiceWrapper.GetVariantWrapper(0u);

                if (executor.GetLastError(ref argLastError, ref argErrorCode, ref argInternalErrorCode))
                {
                    // An error code of 1 is treated as success; any other value is logged and
                    // makes the OS update count as failed.
                    if ((uint)argErrorCode != 1u)
                    {
                        DownloadUtils.WriteLog("## ERROR durring OsUpdate ##");
                        DownloadUtils.WriteLog("ErrorText      : " + argLastError);
                        DownloadUtils.WriteLog("ErrorId        : " + argErrorCode);
                        DownloadUtils.WriteLog("InternalErrorId: " + argInternalErrorCode);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Delegate method for ProSave progress value.
        /// </summary>
        /// <param name="nPercent">The progress in percent.</param>
        protected virtual void OnNewProgressValue(int nPercent)
        {
            if (this.JobBasedSynchronizer != null && this.JobBasedSynchronizer.InvokeRequired && this.JobID > 0)
            {
                this.JobBasedSynchronizer.Invoke(new SetProgressValueNow(this.OnNewProgressValue), new object[] { nPercent }, this.JobID);
                return;
            }

            this.UpdateProgress(nPercent);
        }

        /// <summary>
        /// Delegate method for ProSave status text.
        /// </summary>
        /// <param name="szProgressText">The text result from ProSave.</param>
        /// <param name="bLog">if set to <c>true</c> [do log].</param>
        protected void OnNewProgressText(string szProgressText, bool bLog)
        {
            if (this.JobBasedSynchronizer != null && this.JobBasedSynchronizer.InvokeRequired && this.JobID > 0)
            {
                // Takes the text into a local before the asynchronous BeginInvoke, which returns
                // before the handler runs on the job thread.
                string clonedProgressText = szProgressText.ToString();

                // BeginInvoke is used for text so the sending thread does not block; progress
                // values use the blocking Invoke.
                this.JobBasedSynchronizer.BeginInvoke(new SetProgressTextNow(this.OnNewProgressText), new object[] { clonedProgressText, bLog }, this.JobID);
                return;
            }

            DownloadUtils.WriteLog("DLL: " + szProgressText);
            this.FeedbackContext.Log("HmiDownloadFeedback", "TRANSFER_MESSAGE", this.DisplayStrategy, new MessageCellParameters(null, new object[] { szProgressText }), null, this.ParentMessageCell);

            // Stored for the ticker, which copies the most recent text into
            // ProcessStatus.ActionInfo every 200 ms.
            m_actionInfoText = szProgressText;
        }

        /// <summary>
        /// Gets the log device.
        /// </summary>
        /// <returns>A <see cref="string"/> of the LogDevice for ProSave.</returns>
        protected string GetLogDevice()
        {
            string logDevice = string.Empty;

            if (this.LoadConnection != null)
            {
                IConnection hmiCon = this.LoadConnection.GetConnectionOfConnectionType("Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiClassic");
                if (hmiCon != null)
                {
                    logDevice = this.GetLogDeviceFromConnection(hmiCon);
                }
            }

            return logDevice;
        }

        /// <summary>
        /// Called when [ProSave progress].
        /// </summary>
        /// <param name="sCmd">The s CMD.</param>
        /// <param name="dwValue">The dw value.</param>
        protected void OnProSaveEvSetProgress(string sCmd, int dwValue)
        {
            if (this.JobBasedSynchronizer != null && this.JobBasedSynchronizer.InvokeRequired && this.JobID > 0)
            {
                this.JobBasedSynchronizer.Invoke(new SetProgressValueNow(this.UpdateProgress), new object[] { dwValue }, this.JobID);
                return;
            }

            this.UpdateProgress(dwValue);
        }

        /// <summary>
        /// Delegate method for ProSave progress text.
        /// </summary>
        /// <param name="sCmd">The command.</param>
        /// <param name="sDlgText">The progress text.</param>
        protected void OnProSaveEvSetDlgText(string sCmd, string sDlgText)
        {
            if (this.JobBasedSynchronizer != null && this.JobBasedSynchronizer.InvokeRequired && this.JobID > 0)
            {
                this.JobBasedSynchronizer.BeginInvoke(new SetPSProgressTextNow(this.OnProSaveEvSetDlgText), new object[] { sCmd, sDlgText }, this.JobID);
                return;
            }

            DownloadUtils.WriteLog("DLL: " + sDlgText);
            this.FeedbackContext.Log("HmiDownloadFeedback", "TRANSFER_MESSAGE", this.DisplayStrategy, new MessageCellParameters(null, new object[] { sDlgText }), null, this.ParentMessageCell);

            m_actionInfoText = sDlgText;
        }
        
        /// <summary>
        /// Called when [ProSave command execute finished].
        /// </summary>
        /// <param name="sCmd">The command.</param>
        /// <param name="sResult">The command result.</param>
        protected void OnProSaveEvExecCmdFinished(string sCmd, string sResult)
        {
            // Unlike the other ProSave handlers, this one does not check JobBasedSynchronizer for
            // null, so it must only fire after InitDownload has set it.
            if (this.JobBasedSynchronizer.InvokeRequired && this.JobID > 0)
            {
                // The command text and result are dropped; only the finish itself is marshalled to
                // the job thread.
                this.JobBasedSynchronizer.Invoke(new Action(this.OnProSaveEvExecCmdFinished), new object[0], this.JobID);
                return;
            }

            this.OnProSaveEvExecCmdFinished();
        }

        /// <summary>
        /// Updates the progress of the download process.
        /// </summary>
        /// <param name="nPercent">The progress in percent.</param>
        protected void UpdateProgress(int nPercent)
        {
            // The percent value is not used; the progress is only advanced by zero to report
            // activity.
            this.ProcessStatus.IncreaseProgressValue(m_downloadBL, 0L);
        }

        /// <summary>
        /// ProSaves exec cmd finished.
        /// </summary>
        private void OnProSaveEvExecCmdFinished()
        {
            // Ends the job that DoAutoOsUpdate is waiting for in WaitForJob, which releases that
            // wait.
            this.JobBasedSynchronizer.EndJob(this.JobID);
            this.JobID = -1;
            m_actionInfoText = null;
        }

        /// <summary>
        /// Checks the load message for its set values.
        /// </summary>
        /// <param name="loadMessage">Load message to check.</param>
        /// <returns>true or  false</returns>
        private bool CheckAgain(ILoadMessage loadMessage)
        {
            bool result = false;

            switch (loadMessage.MessageId)
            {
                case "TRANSFER_OS_UPDATE_REQUIRED":
                    // The OS update answer uses the critical evaluation, where FALSE stops the
                    // download; for the overwrite questions, FALSE only marks the message as
                    // interrupted.
                    this.m_doOsUpdate = this.EvalCriticalMessage(loadMessage);
                    result = true;
                    break;
                case "QuestionOverwritePWL":
                    this.m_overwritePWL = EvalRequestMessage(loadMessage);
                    result = true;
                    break;
                case "QuestionOverwriteRecipes":
                    this.m_overwriteRecipes = EvalRequestMessage(loadMessage);
                    result = true;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Evaluate a critical load message.
        /// </summary>
        /// <param name="loadMessage">The load message to evaluate.</param>
        /// <returns>true or  false</returns>
        private bool EvalCriticalMessage(ILoadMessage loadMessage)
        {
            // A missing InputValue is taken from the nearest parent message. When no message in
            // the chain has a value, or the value is neither TRUE nor FALSE, an ArgumentException
            // is thrown.
            if (loadMessage.InputValue != null)
            {
                if (loadMessage.InputValue.Equals("TRUE", StringComparison.OrdinalIgnoreCase))
                {
                    loadMessage.ReadyForLoad = LoadMessageStatus.Finished;
                    return true;
                }
                else if (loadMessage.InputValue.Equals("FALSE", StringComparison.OrdinalIgnoreCase))
                {
                    loadMessage.ReadyForLoad = LoadMessageStatus.Stopped;
                    return false;
                }
                else
                {
                    throw new ArgumentException("The InputValue of the parameter is not allowed. Expected TRUE or FALSE.", "loadMessage");
                }
            }
            else
            {
                if (loadMessage.Parent != null)
                {
                    return this.EvalCriticalMessage(loadMessage.Parent);
                }
                else
                {
                    throw new ArgumentException("There was no usable InputValue found.", "loadMessage");
                }
            }
        }

        /// <summary>
        /// Evaluate a request load message.
        /// </summary>
        /// <param name="loadMessage">The load message to evaluate.</param>
        /// <returns>true or <c>false</c></returns>
        private static bool EvalRequestMessage(ILoadMessage loadMessage)
        {
            if (loadMessage.InputValue != null)
            {
                if (loadMessage.InputValue.Equals("TRUE", StringComparison.OrdinalIgnoreCase))
                {
                    loadMessage.ReadyForLoad = LoadMessageStatus.Finished;
                    return true;
                }
                else if (loadMessage.InputValue.Equals("FALSE", StringComparison.OrdinalIgnoreCase))
                {
                    loadMessage.ReadyForLoad = LoadMessageStatus.Interrupted;
                    return false;
                }
                else
                {
                    throw new ArgumentException("The InputValue of the parameter is not allowed. Expected TRUE or FALSE.", "loadMessage");
                }
            }
            else
            {
                if (loadMessage.Parent != null)
                {
                    return EvalRequestMessage(loadMessage.Parent);
                }
                else
                {
                    throw new ArgumentException("There was no usable InputValue found.", "loadMessage");
                }
            }
        }

        /// <summary>
        /// Checks wether the data files to be copied to the hmi device are available in the generates folder
        /// </summary>
        /// <returns>
        /// true, if all files are available; otherwise false.
        /// </returns>
        private bool CompiledDataFilesAvailable()
        {
            bool available = false;

            if (File.Exists(Path.Combine(DownloadUtils.GetGeneratesPath(this.Device), "pdata.files")))
            {
                available = true;
            }

            return available;
        }

        /// <summary>
        /// Obtains the current action info from the ProSave operation and displays it at the top of the ProcessView.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SetActionInfo(object sender, EventArgs e)
        {
            // Runs on a timer thread. While a job is active the update is posted to the job
            // thread; otherwise ActionInfo is set directly, but only when text is present.
            if (this.JobBasedSynchronizer != null && this.JobBasedSynchronizer.InvokeRequired && this.JobID > 0)
            {
                this.JobBasedSynchronizer.BeginInvoke(new System.EventHandler(this.SetActionInfo), new object[] { sender, e }, this.JobID);
            }
            else if (!string.IsNullOrEmpty(m_actionInfoText))
            {
                ProcessStatus.ActionInfo = m_actionInfoText.ToString();
            }
        }

        /// <summary>
        /// Uses the given connection to retrieve the LogDevice string, which is used by ProSave.
        /// </summary>
        /// <param name="hmiCon">The Connection.</param>
        /// <returns>The LogDevice.</returns>
        private string GetLogDeviceFromConnection(IConnection hmiCon)
        {
            string logDevice = "S7ONLINE";

            if (hmiCon.Node != null)
            {
                if (hmiCon.Node.Configuration != null && !string.IsNullOrEmpty(hmiCon.Node.Configuration.Name))
                {
                    logDevice = DownloadUtils.GetLogDeviceFromOAMConfiguration(hmiCon.Node.Configuration);
                }
            }

            return logDevice;
        }

        /// <summary>
        /// Determines whether the currently configured transfer mode is supported by ProSave for OSUpdate.
        /// </summary>
        /// <returns>true if the transfer mode is supported; false otherwise.</returns>
        private bool SupportsCurrentTransferModeInProSave()
        {
            foreach (TransferModeEnum mode in this.DeviceMapping.AllowedProsaveLinks)
            {
                if (mode == this.Device.TransferMode)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// This is required because ProSave wants to yell status messages over
        /// thread boundaries and we can't have that.
        /// </summary>
        /// <param name="cmdId">The command.</param>
        /// <param name="text">The progress text.</param>
        private delegate void SetPSProgressTextNow(string cmdId, string text);
    }
}
