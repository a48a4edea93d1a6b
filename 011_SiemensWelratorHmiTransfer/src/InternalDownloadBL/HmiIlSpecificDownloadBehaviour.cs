/*
 * Runs the transfer of a compiled project to an IL device. InitializeDownload picks full or delta
 * mode from the command arguments and the full-transfer flag. The mode then selects the download
 * task file in the intermediate directory, and a lazily deserialized task manager built from that
 * file supplies the full and delta file lists, the project ID and the runtime addon ID. The path,
 * the manager and the client session are cached in fields, and SetDownloadMode or
 * ReloadDownloadTaskFileDetails clears the first two. For a runtime project, InitializeDownload
 * must run before GetProjectType, because the simulation check reads the stored command.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport;
using Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiIL;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Devices;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// This class implements specific download for IL devices
    /// </summary>
    internal class HmiIlSpecificDownloadBehaviour : TargetSpecificDownloadBehaviourBase, IDisposable
    {
        #region private member

        /// <summary>
        /// Key passed to DlcManager.Load when the client session's progress reporting needs the
        /// feedback service.
        /// </summary>
        private const string ServiceId = "Siemens.Automation.CommonServices.FeedbackService";
        private readonly IHmiDevice s_Device;
        /// <summary>
        /// Written by InitializeDownload and SetDownloadMode; it selects which task file and which
        /// project characteristics file are used.
        /// </summary>
        private DownloadModes m_downloadMode;
        /// <summary>
        /// Cached task manager, built on first demand and reset to null by
        /// ReloadDownloadTaskFileDetails.
        /// </summary>
        private HmiIlDownloadTaskManager m_downloadTaskManager;

        private string m_intermediateDirectory;

        private string m_pathToDownloadTaskFile;
        /// <summary>
        /// Starts as Runtime and can switch to Simulation during GetProjectType; nothing in this
        /// class switches it back to Runtime.
        /// </summary>
        private ProjectTypes m_projectType = ProjectTypes.Runtime;
        /// <summary>
        /// Stored by InitializeDownload and read by IsSimulationProjectRunning, which dereferences
        /// it without a null check.
        /// </summary>
        private ICommand m_command;
        /// <summary>
        /// Built once by GetHmiScsClientSession and released in Dispose.
        /// </summary>
        private IHmiScsClientSession m_hmiScsClientSession;
        private IHmiApplicationAccess m_hmiApplicationAccess;
        private IWorkingContext workingContext;
        #endregion

        #region Constructor

        /// <summary>
        /// Keeps its own reference to the device and context; the base class receives them as well.
        /// </summary>
        public HmiIlSpecificDownloadBehaviour(IHmiDevice device, IWorkingContext workingContext)
            : base(device, workingContext)
        {
            s_Device = device;
            this.workingContext = workingContext;
        }

        #endregion

        #region Public Properties

        public override string ProjectFolderName
        {
            get { return "RtProjectFolderName"; }
        }

        public override DeviceType DeviceType
        {
            get
            {
                return InternalDownloadBL.DeviceType.IlDevice;
            }
        }

        public IHmiApplicationAccess HmiApplicationAccess
        {
            get
            {
                // Resolved from the device's Target through the service provider on first read and
                // cached; the setter can replace the cached instance.
                return m_hmiApplicationAccess ?? (m_hmiApplicationAccess = ServiceProviderHelper.AccessService<IHmiApplicationAccess>(((IHmiObject)s_Device).Target));
            }

            set
            {
                m_hmiApplicationAccess = value;
            }
        }

        private String IntermediateDirectory
        {
            get
            {
                // Computed once from the device and reused for the task file, the project settings
                // file and GetPathToDownloadFolder.
                if (m_intermediateDirectory == null)
                {
                    m_intermediateDirectory = DownloadUtils.GetGeneratesPathWithoutGenerates(s_Device);
                }
                return m_intermediateDirectory;
            }
        }

        private string PathToDownloadTaskFile
        {
            get
            {
                // Only a non-empty path is cached. If the mode is neither full nor delta, the
                // result stays null and is evaluated again on each read.
                if (string.IsNullOrEmpty(m_pathToDownloadTaskFile))
                {
                    // Check whether there is a Full Download Task file available
                    if (m_downloadMode == DownloadModes.FullDownload)
                    {
                        m_pathToDownloadTaskFile = HmiIlDownloadTaskManager.GetPathToDownloadTaskFile(IntermediateDirectory);
                    }
                    else if (m_downloadMode == DownloadModes.DeltaDownload)
                    {
                        m_pathToDownloadTaskFile = HmiIlDownloadTaskManager.GetPathToDeltaDownloadTaskFile(IntermediateDirectory);
                    }
                }
                return m_pathToDownloadTaskFile;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Goes through the cached task manager, so it reads whichever task file the current mode
        /// selected.
        /// </summary>
        public override bool AreDeltaFilesAvailable()
        {
            return GetDeltaDownloadList().Item1.Any();
        }

        public override void FinishDownloadTransaction()
        {
            if (m_downloadTaskManager == null)
            {
                // No manager exists yet, so one is deserialized from the current task file with no
                // ignored sections, only so that FinishDownload can run on it.
                GetDownloadTaskManager(new List<string>()).FinishDownload();
            }
            else
            {
                m_downloadTaskManager.FinishDownload();
            }
            //once full transfer is done, we will set the flag false 
            SetFullTransferForNextTransaction(false);
        }

        /// <summary>
        /// Uses no ignored sections, but if a manager is already cached it is reused as it is.
        /// </summary>
        public override Tuple<Dictionary<string, string>, string> GetDeltaDownloadList()
        {
            var manager = GetDownloadTaskManager(new List<string>());
            return GetDeltaDownloadList(manager);
        }

        public override DownloadModes GetDownloadMode()
        {
            return m_downloadMode;
        }

        public override IEnumerable<KeyValuePair<string, string>> GetFullDownloadList(IList<string> ignoredSections)
        {
            if (ignoredSections == null)
            {
                throw new ArgumentNullException("ignoredSections");
            }
            // If a manager was already cached, this ignoredSections list has no effect (see
            // GetDownloadTaskManager).
            var manager = GetDownloadTaskManager(ignoredSections);
            return GetFullDownloadList(manager);
        }

        public override string GetPathToDownloadTaskFile()
        {
            return PathToDownloadTaskFile;
        }

        public override IEnumerable<KeyValuePair<DownloadModes, string>> GetProjectCharacteristicsFiles()
        {
            // The full-download file is always listed; the delta file is added only in delta mode,
            // so a delta download yields two entries.
            Dictionary<DownloadModes, string> projectCharFiles = new Dictionary<DownloadModes, string>()
            {
                {DownloadModes.FullDownload, GetPathToProjectCharacteristicsFile(DownloadModes.FullDownload)}
            };
            if (m_downloadMode == DownloadModes.DeltaDownload)
            {
                projectCharFiles.Add(DownloadModes.DeltaDownload,
                                     GetPathToProjectCharacteristicsFile(DownloadModes.DeltaDownload));
            }
            return projectCharFiles;
        }

        public override string GetPathToProjectCharacteristicsFile()
        {
            return GetPathToProjectCharacteristicsFile(m_downloadMode);
        }

        public override string GetPathToDownloadFolder()
        {
            return IntermediateDirectory;
        }

        /// <summary>
        /// The default is delta. A "COMPLETE" load info, or an enabled full transfer, switches the
        /// mode to full. The cached path and manager are not reset here.
        /// </summary>
        public override void InitializeDownload(ICommand command)
        {
            m_command = command;
            m_downloadMode = DownloadModes.DeltaDownload;

            var additionalLoadInfo = command.Arguments["AdditionalLoadInfo"] as string;
            // The comparison ignores case, so "complete" also selects a full download.
            if (!string.IsNullOrEmpty(additionalLoadInfo) && string.Equals(additionalLoadInfo, "COMPLETE", StringComparison.InvariantCultureIgnoreCase))
            {
                m_downloadMode = DownloadModes.FullDownload;
            }

            //check full transfer is enabled through dlg or not
            if (FullTransferEnabled && m_downloadMode == DownloadModes.DeltaDownload)
            {
                m_downloadMode = DownloadModes.FullDownload;
            }

            string projectTypeFromCommand = command.Arguments["ProjectType"] as string;
            // Any value other than "Simulation" (case ignored), including a missing argument,
            // gives Runtime.
            m_projectType = string.Equals(projectTypeFromCommand, ProjectTypes.Simulation.ToString(), StringComparison.InvariantCultureIgnoreCase)
                ? ProjectTypes.Simulation
                : ProjectTypes.Runtime;

        }

        /// <summary>
        /// Rolls back the not-completed download transaction.
        /// </summary>
        public override void RollbackDownloadTransaction()
        {
        }

        public override void StartDownloadTransaction()
        {
        }

        /// <summary>
        /// Cached after the first call, so later calls return the same session whatever arguments
        /// they pass.
        /// </summary>
        public override IHmiScsClientSession GetHmiScsClientSession(IOmsClientSession clientSession, IMessageHandler messageHandler)
        {
            if (m_hmiScsClientSession == null)
            {
                var currentFirmwareVersion = GetDeviceFirmwareVersion();
                if (currentFirmwareVersion != null && currentFirmwareVersion.Major >= 16)
                {
                    ISecureBehaviour secureBehaviour = null;
                    secureBehaviour = GetSecureBehaviour(clientSession, messageHandler);
                    //return generic class.
                    m_hmiScsClientSession = new HmiScsUAGenericClientSession(clientSession, secureBehaviour);
                    HmiScsUAGenericClientSession hmiScsClientSession = m_hmiScsClientSession as HmiScsUAGenericClientSession;
                    // Applying the settings calls GetProjectType, which can query the simulator
                    // and change m_projectType.
                    ApplyIlDeviceClientSessionSettings(hmiScsClientSession);
                }
                else
                {
                    m_hmiScsClientSession = new HmiScsUAClientSession(clientSession);
                }
            }
            return m_hmiScsClientSession;
        }

        /// <summary>
        /// Reads the ID from the task file selected by the current download mode.
        /// </summary>
        public override string GetProjectId(ProjectTypes projectType)
        {
            return HmiIlDownloadTaskManager.GetProjectId(this.PathToDownloadTaskFile);
        }

        public override string GetRuntimeAddonId()
        {
            return HmiIlDownloadTaskManager.GetRuntimeAddonId(this.PathToDownloadTaskFile);
        }

        /// <summary>
        /// The simulator is queried only while the type is still Runtime and the target address is
        /// this machine. Once the type is Simulation, it is returned directly.
        /// </summary>
        public override ProjectTypes GetProjectType()
        {
            //check if the target has valid connectionpath or not
            var isValidConnectionPath = ValidateConnectionAddress();
            if (m_projectType == ProjectTypes.Runtime  && isValidConnectionPath)
            {

                string projectId = GetProjectId(m_projectType);
                if (IsSimulationProjectRunning(projectId))
                {
                    m_projectType = ProjectTypes.Simulation;
                }
            }
            return m_projectType;
        }

        /// <summary>
        /// Setting the current mode again leaves the caches intact. A real change clears the cached
        /// path and manager so the next access reads the other task file.
        /// </summary>
        public override void SetDownloadMode(DownloadModes downloadMode)
        {
            if (m_downloadMode == downloadMode)
            {
                return;
            }
            m_downloadMode = downloadMode;
            ReloadDownloadTaskFileDetails();
        }

        /// <summary>
        /// Falls back to a full download when delta mode is active but its task file is absent on
        /// disk.
        /// </summary>
        public override void CheckDeltaDownload()
        {
            if (m_downloadMode == DownloadModes.DeltaDownload)
            {
                // Our delta file does not exist, so our sole option is to perform a full download
                if (!File.Exists(GetPathToDownloadTaskFile()))
                {
                    SetDownloadMode(DownloadModes.FullDownload);
                }
            }
        }

        public override void ReloadDownloadTaskFileDetails()
        {
            m_pathToDownloadTaskFile = null;
            m_downloadTaskManager = null;
        }

        /// <summary>
        /// Despite the name, "valid" here means the target is this machine. A null or empty
        /// ConnectionAddress gives false; "LOCALHOST", for example, gives true.
        /// </summary>
        public override bool ValidateConnectionAddress()
        {
            bool ifTargetIpAddrValid = false;
            //Add validation from the connection address
            if (!string.IsNullOrEmpty(ConnectionAddress))
            {
                string hostname = Dns.GetHostName();
                // Every address the host name resolves to is compared, whatever the resolution
                // order.
                IPAddress[] hostAddresses = Dns.GetHostAddresses(hostname);

                // A target counts as local if it is the loopback address, "localhost", this
                // machine's name or any of its resolved addresses; comparison ignores case.
                ifTargetIpAddrValid = String.Equals(ConnectionAddress, "127.0.0.1", StringComparison.InvariantCultureIgnoreCase)
                                   || String.Equals(ConnectionAddress, "localhost", StringComparison.InvariantCultureIgnoreCase)
                                   || String.Equals(ConnectionAddress, hostname, StringComparison.InvariantCultureIgnoreCase)
                                   || hostAddresses.Any(a => String.Equals(ConnectionAddress, a.ToString(), StringComparison.InvariantCultureIgnoreCase));
            }
            return ifTargetIpAddrValid;
        }

        /// <summary>
        /// Also updates m_projectType. With the "ExtendedDownloadDialog" argument present, the
        /// simulator is not asked and a Runtime type stays Runtime.
        /// </summary>
        public override bool IsSimulationProjectRunning(string projectId)
        {
            bool isSimulationProjectRunning = false;

            if (m_projectType == ProjectTypes.Runtime)
            {
                if (!m_command.Arguments.AllKeys.Contains("ExtendedDownloadDialog"))
                {
                    isSimulationProjectRunning = HmiDeviceSimulatorHmiUARt.IsSimulationProject(projectId);
                }
                //If *.sim is found then set LoadType to SimulationSoftware
                m_projectType = isSimulationProjectRunning ? ProjectTypes.Simulation : ProjectTypes.Runtime;
            }
            else if (m_projectType == ProjectTypes.Simulation)
            {
                isSimulationProjectRunning = true;
            }

            return isSimulationProjectRunning;
        }

        public override bool IsDeltaAvailable()
        {
            return File.Exists(HmiIlDownloadTaskManager.GetPathToDeltaDownloadTaskFile(IntermediateDirectory));
        }

        #endregion

        #region private Methods

        public void Dispose()
        {
            (m_hmiScsClientSession as IDisposable)?.Dispose();
        }

        /// <summary>
        /// Reads FwVersion from the device item data on the device's parent object. The result is
        /// null when there is no parent, no such attribute set, no version string, or the string
        /// does not parse; for example, "16" alone fails because Version.TryParse needs at least
        /// major and minor parts.
        /// </summary>
        public override Version GetDeviceFirmwareVersion()
        {
            String deviceIlFwVersion = null;
            IDeviceItemData dIData = ((IHmiBusinessLogicObject)s_Device).CoreObject.GetParent()?.GetAttributeSet(typeof(IDeviceItemData)) as IDeviceItemData;
            if (dIData != null)
            {
                deviceIlFwVersion = dIData.FwVersion;
            }
            
            Version deviceFwVersion = null;
            if (deviceIlFwVersion != null)
            {
                Version.TryParse(deviceIlFwVersion, out deviceFwVersion);
            }
            return deviceFwVersion;
        }

        /// <summary>
        /// The network attributes, the Unified Comfort flag and the project type are set before the
        /// progress service, which receives the feedback service loaded by ServiceId.
        /// </summary>
        private void ApplyIlDeviceClientSessionSettings(HmiScsUAGenericClientSession hmiScsClientSession)
        {
            hmiScsClientSession.HmiNetworkAttributeAccess = GetConfiguredDevicePortIps();
            hmiScsClientSession.IsUnifiedComfort = CheckDeviceIsUnifiedComfort();
            hmiScsClientSession.ProjectType = this.GetProjectType();
            IFeedbackService feedbackService = workingContext.DlcManager.Load(ServiceId) as IFeedbackService;
            hmiScsClientSession.ProgressService = new DelayProgress();
            hmiScsClientSession.ProgressService.FeedbackService = feedbackService;
        }

        private void SetFullTransferForNextTransaction(bool fullTransfer)
        {
            // Walks from CoreObject to its ICoreAttributes target. A missing link at any step, or
            // a missing application service, leaves the flag unchanged.
            ICoreObject coreObject = (((IHmiBusinessLogicObject)s_Device).CoreObject?.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes)?.Target;
            if (coreObject == null)
            {
                return;
            }
            IHmiApplicationAccess app = ServiceProviderHelper.AccessService<IHmiApplicationAccess>(coreObject);
            if (app != null)
            {
                app.HmiSwApplicationAttributes.FullTransfer = fullTransfer;
            }            
        }

        /// <summary>
        /// Full mode uses the project settings file in the intermediate directory. Delta mode takes
        /// the key of the first delta entry whose value contains "ProjectCharacteristics.rdf". Any
        /// other mode, or no match (the default pair has a null key), gives an empty string.
        /// </summary>
        private String GetPathToProjectCharacteristicsFile(DownloadModes downloadMode)
        {
            if (downloadMode == DownloadModes.FullDownload)
            {
                return HmiIlDownloadTaskManager.GetProjectSettingsFilePath(IntermediateDirectory);
            }
            if (downloadMode == DownloadModes.DeltaDownload)
            {
                var file = GetDeltaDownloadList().Item1.FirstOrDefault(x => x.Value.Contains("ProjectCharacteristics.rdf"));
                if (file.Key == null)
                {
                    return string.Empty;
                }
                return file.Key;
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads task file and returns download task manager. Searches for Sections which are controlled by switch
        /// and defhide them for task manager if they are not enabled.
        /// </summary>
        /// <param name="ignoredSections"></param>
        /// <returns>Returns HmiIlDownloadTaskManager</returns>
        private HmiIlDownloadTaskManager GetDownloadTaskManager(IList<string> ignoredSections)
        {
            // The task file is deserialized only when nothing is cached, so only the
            // ignoredSections of the first call after a reset take effect.
            if (m_downloadTaskManager == null)
            {
                m_downloadTaskManager =
                    DownloadTaskManagerBase.Deserialize<HmiIlDownloadTaskManager>(
                        PathToDownloadTaskFile,
                        IntermediateDirectory,
                        ignoredSections,
                        false);
            }
            return m_downloadTaskManager;
        }

        /// <summary>
        /// Returns null for simulation projects. Otherwise the password and the first-time
        /// unencrypted setting are copied only when encrypted transfer is activated.
        /// </summary>
        private ISecureBehaviour GetSecureBehaviour(IOmsClientSession clientSession, IMessageHandler messageHandler)
        {
            ISecureBehaviour secureBehaviour = null;
            // GetProjectType can itself query the simulator and update m_projectType before this
            // decision.
            if (GetProjectType() != ProjectTypes.Simulation)
            {
                //Generate the random No for Challenge Response uses random number for Nonce
                IRandomNumberGenerator randomNumberGenerator = new RandomNumberGenerator();

                RuntimeSecurityData runtimeSecurityData = new RuntimeSecurityData();
                runtimeSecurityData.IsESSecured = ((ISecureTransferSupport)s_Device.RuntimeSettings).ActivateEncryptedTransfer;
                if (runtimeSecurityData.IsESSecured)
                {
                    runtimeSecurityData.SecureTransferPassword = ((ISecureTransferSupport)s_Device.RuntimeSettings).ConfirmSecureTransferPassword;
                    runtimeSecurityData.IsUnsecuredTransferForFirstTimeAllowed = ((ISecureTransferSupport)s_Device.RuntimeSettings).AllowUnEncryptedTransfer;
                }
                secureBehaviour = new SecureBehaviour(runtimeSecurityData, clientSession, randomNumberGenerator, messageHandler);
            }
            return secureBehaviour;
        }

        /// <summary>
        /// To Get the IP address of X2 interface.
        /// </summary>
        /// <returns>Returns Ip Address or null in case X2 device is unused</returns>
        private string GetIpFromConfiguredDeviceX2Port()
        {
            // Returns null when the second IP suite is set via another path. Otherwise the stored
            // value is converted like GetIPAddressFromLong.
            if (!HmiApplicationAccess.HmiNetworkAttributes.DeviceSecondIpSuiteViaOtherPath)
            {
                var ipAddress = new IPAddress(HmiApplicationAccess.HmiNetworkAttributes.DeviceSecondIpAddress);
                var addrBytes = ipAddress.GetAddressBytes();
                Array.Reverse(addrBytes);
                return new IPAddress(addrBytes).ToString();
            }
            return null;
        }

        /// <summary>
        /// The connection address is always set. X1 and X2 addresses are filled only for
        /// non-simulation Unified Comfort devices, and each overwrite flag is true when that port's
        /// IP suite is not set via another path.
        /// </summary>
        private IHmiIlNetworkAttributeAccess GetConfiguredDevicePortIps()
        {
            HmiIlNetworkAttributeAccess attributeAccess = new HmiIlNetworkAttributeAccess();
            attributeAccess.ConnectionAddress = ConnectionAddress;

            if (GetProjectType() != ProjectTypes.Simulation && CheckDeviceIsUnifiedComfort())
            {
                attributeAccess.X2PortAddress = GetIPAddressFromLong(HmiApplicationAccess.HmiNetworkAttributes.DeviceSecondIpAddress);
                attributeAccess.OverWriteX2Port = !HmiApplicationAccess.HmiNetworkAttributes.DeviceSecondIpSuiteViaOtherPath;

                attributeAccess.X1PortAddress = GetIPAddressFromLong(HmiApplicationAccess.HmiNetworkAttributes.DeviceIpAddress);
                attributeAccess.OverWriteX1Port = !HmiApplicationAccess.HmiNetworkAttributes.DeviceIpSuiteViaOtherPath;
            }

            return attributeAccess;
        }

        private String GetIPAddressFromLong(long ipAddressString)
        {
            IPAddress ipAddress = new IPAddress(ipAddressString);
            var addrBytes = ipAddress.GetAddressBytes();
            Array.Reverse(addrBytes);
            return new IPAddress(addrBytes).ToString();
        }

        /// <summary>
        /// Both conditions must hold: the device uses the IL download behaviour and it is a Unified
        /// Comfort device.
        /// </summary>
        private bool CheckDeviceIsUnifiedComfort()
        {
            return DownloadUtils.IsIlDownloadBehaviour(s_Device) && DownloadUtils.IsUnifiedComfort(s_Device);
        }

        #endregion
    }
}
