/*
 * Runs device downloads over a connection for targets registered by an integer id. Init opens the
 * connection and stores a DownloadData entry in m_dataPool under that id, and every later call
 * looks that entry up, so Init must come first for each id. PreDeviceDownload reads category lines
 * of the load message headline to decide on firmware image and runtime changes, runs them through
 * installers from DeviceManagerClientFactory, then installs or removes runtime addons. Download
 * hands the project to the connection's IDownloader along with the file types to keep. Dispose
 * disconnects every entry and writes the trace results.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Text;
using Siemens.Welrator.Hmi.Transfer.DownloadTracing;
using Siemens.Welrator.Hmi.Transfer.InternalDownloadBL;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Services;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using System.Linq;
using Siemens.Welrator.Hmi.Common.Utils.Win32;

namespace Siemens.Welrator.Hmi.Transfer.HmiDownloadService
{
    /// <summary>
    /// Represents the SCS download service.
    /// </summary>
    class ScsDownloadService : HmiDownloadServiceBase, IHmiScsDownload
    {
        /// <summary>
        /// Per-download state keyed by the id passed to Init; a second Init with the same id makes
        /// Dictionary.Add throw, and any call with an id never passed to Init throws
        /// KeyNotFoundException.
        /// </summary>
        IDictionary<int, DownloadData> m_dataPool;
        ResourceManager m_resourceManager;
        /// <summary>
        /// Stays null when Init gets no command or no working context; it is handed to
        /// GetMessageHandler as is.
        /// </summary>
        private ThreadSynchronizeHelper m_syncHelper;
        DownloadTracer m_downloadTracer;
        private DeviceManagerClientBuilder m_deviceManagerClientFactory;
        private IPasswordLevelProtection m_passwordLevelProtection;
        /// <summary>
        /// Set only by the first Download call and kept after that, so later calls with another
        /// behaviour do not replace it; PasswordLevelProtection reads it.
        /// </summary>
        ITargetSpecificDownloadBehaviour m_targetBehaviour;
        /// <summary>
        /// Name passed to the DLC manager in Download to reach the IMessagePersistency service.
        /// </summary>
        private const string s_MessagePersistencyDlc = "Siemens.Welrator.Hmi.Transfer.InternalDownloadBL.MessagePersistency";
        private const string MessageId_UpgradeFailed = "SCS_TARGET_UPGRADE_FAILED_MESSAGE";
        private const string MessageId_RuntimeAddonUpgradeFailed = "SCS_TARGET_RUNTIME_ADDON_UPGRADE_FAILED_MESSAGE";
        private const string MessageId_RuntimeUpgradeFailed = "SCS_TARGET_RUNTIME_UPGRADE_FAILED_MESSAGE";
        private const string MessageId_UnifiedComfort2G = "Unified Comfort";


        /// <summary>
        /// Lazily takes the shared DownloadTracer instance on first use and caches it in the field.
        /// </summary>
        protected DownloadTracer Tracer
        {
            get
            {
                if (m_downloadTracer == null)
                {
                    m_downloadTracer = DownloadTracer.Instance;
                }
                return m_downloadTracer;
            }
        }

        /// <summary>
        /// Built only once the target behaviour reports a firmware version with major 16 or higher,
        /// using the behaviour's download task file path. With no behaviour, a null version or a
        /// lower major, the getter returns null and tries again on the next read, so callers use ?.
        /// on it.
        /// </summary>
        private IPasswordLevelProtection PasswordLevelProtection
        {
            get 
            {
                if(m_passwordLevelProtection == null)
                {
                    Version version = m_targetBehaviour?.GetDeviceFirmwareVersion();
                    if (version != null && version.Major >= 16)
                    {
                        string pathToDownloadTaskFile = m_targetBehaviour?.GetPathToDownloadTaskFile();
                        m_passwordLevelProtection = new PasswordLevelProtection(pathToDownloadTaskFile, CertificateHandling);
                    }
                }
                return m_passwordLevelProtection;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScsDownloadService"/> class.
        /// </summary>
        public ScsDownloadService()
        {
            // The ResourceManager looks up resources named after this type; Download and the
            // change methods read their progress texts from it.
            m_dataPool = new Dictionary<int, DownloadData>();
            m_resourceManager = new ResourceManager(typeof(ScsDownloadService));
        }

        /// <summary>
        /// Connects through the first connection type of loadConnection and stores the connection,
        /// the offline target and the passed services as one DownloadData under id.
        /// </summary>
        void IHmiScsDownload.Init(int id,
            ICommand command,
            Siemens.Automation.DomainServices.IMessagePathFactory messagePathFactory,
            Siemens.Automation.DomainServices.ILoadMessageHeadline loadMessageHeadline,
            Siemens.Automation.DomainServices.ILoadConnection loadConnection,
            Siemens.Automation.DomainServices.IDomainServiceProcessState domainServiceProcessState,
            Siemens.Automation.DomainServices.ILoadData loadData,
            Siemens.Automation.DomainServices.ILoadCommonData loadCommonData,
            Siemens.Automation.DomainServices.IDownload downloadBusinessLogic)
        {
            if (null != command && command.WorkingContext != null)
            {
                // The sync helper is shared across all ids, so the last Init with a working
                // context sets the helper every id uses.
                m_syncHelper = GetSyncHelper(command.WorkingContext);
            }

            if (loadConnection == null)
            {
                throw new ArgumentNullException("loadConnection");
            }

            // Only ConnectionTypes[0] is tried; a null result means this service cannot use the
            // connection, which is reported as an ArgumentException.
            IConnection connect = loadConnection.OnlineItemAccess.Connect(loadConnection.ConnectionTypes[0], OnlineConnectionModes.None, null);
            if (connect == null)
            {
                throw new ArgumentException("The given loadConnection is not usable by this load service", "loadConnection");
            }

            ICoreObject rt = loadConnection.OfflineTarget;

            DownloadData data = new DownloadData(connect, rt, messagePathFactory, loadMessageHeadline, loadData, domainServiceProcessState, downloadBusinessLogic);
            // The trace entry reads the names back from the stored entry, so it reflects what
            // DownloadData derived from the target.
            m_dataPool.Add(id, data);
            Tracer.AddLogEntry("Init", m_dataPool[id].ProjectName, m_dataPool[id].DeviceName);
        }

        /// <summary>
        /// No size estimate is offered, so callers should not rely on CalculateTotalDownloadSize,
        /// which returns 0.
        /// </summary>
        bool IHmiScsDownload.CanCalculateTotalDownloadSize(int id)
        {
            return false;
        }

        long IHmiScsDownload.CalculateTotalDownloadSize(int id)
        {
            return 0;
        }

        /// <summary>
        /// Returns false only when a needed step failed. It adjusts the addon list, finds the
        /// required pre-download action, runs image and runtime changes on SCS connections, then
        /// runs addon changes only if the process state is still Ok or Warnings.
        /// </summary>
        bool IHmiScsDownload.PreDeviceDownload(int id, ITargetSpecificDownloadBehaviour targetBehaviour)
        {
            ICoreObject coreTargetToLoad = m_dataPool[id].TargetToLoad;
            IMessageHandler messageHandler = GetMessageHandler(id, m_syncHelper, coreTargetToLoad, m_dataPool);

            // Runs first so that RuntimeAddonManipulationNeeded and DoRuntimeAddonManipulation
            // below see the replaced AddonsToInstall list.
            FillAddonID_UCP_V16(id, targetBehaviour);
            // Flags are gathered from the headline's messages for this target; none skips the
            // session and change steps entirely.
            RequiredPreDownloadAction currentAction = GetPreDownloadAction(m_dataPool[id].LoadMessageHeadline, coreTargetToLoad);
            if (RequiredPreDownloadAction.none != currentAction)
            {
                IHmiScsClientSession scsClientSession = targetBehaviour.GetHmiScsClientSession(null, messageHandler);
                // An open session has its full download aborted before the device is changed; if
                // that fails the method stops with the upgrade-failed message.
                if (scsClientSession.IsLoggedIn())
                {
                    if (!scsClientSession.AbortFullDownload(messageHandler))
                    {
                        return ShowProcessStateMessage(id, coreTargetToLoad, MessageId_UpgradeFailed);
                    }
                }

                // in webcopy we could not download. Therefore we will avoid the following action to save time
                if(m_dataPool[id].Connection.Id == "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiScsConnectionExtension")
                {
                    // currentAction is passed by ref because the image change can rewrite it
                    // before the runtime change reads it.
                    if (!DoPreDownloadAction(id, coreTargetToLoad, targetBehaviour, ref currentAction, messageHandler))
                    {
                        return false;
                    }
                }
            }

            // Any state other than Ok or Warnings, such as a canceled or failed step, ends here
            // with true and skips addon changes; the state itself carries the outcome.
            if ((m_dataPool[id].DomainServiceProcessState.ActualProcessState != ProcessState.Ok) &&
                (m_dataPool[id].DomainServiceProcessState.ActualProcessState != ProcessState.Warnings))
            {
                return true;
            }

            // Addon work happens only when AddonsToInstall or AddonsToUnInstall holds at least one
            // entry.
            if (RuntimeAddonManipulationNeeded(id))
            {
                if (!DoRuntimeAddonManipulation(id, coreTargetToLoad, targetBehaviour, messageHandler))
                {
                    return ShowProcessStateMessage(id, coreTargetToLoad, MessageId_RuntimeAddonUpgradeFailed);
                }
            }
            return true;
        }

        /// <summary>
        /// For a device whose application type contains the Unified Comfort string and whose
        /// project compatibility major version is 16, replaces the AddonsToInstall list with the
        /// single runtime addon id from the behaviour, if that id is not empty.
        /// </summary>
        void FillAddonID_UCP_V16(int id, ITargetSpecificDownloadBehaviour targetBehaviour)
        {
            var device= DownloadUtils.GetCurrentDevice(m_dataPool[id].TargetToLoad);
            var dev = LoadReleaseMgmtDlc(m_dataPool[id].TargetToLoad);
            // Both conditions must hold; a project compatibility major of 17, for example, leaves
            // the list untouched.
            if (device.DeviceApplicationType.Contains(MessageId_UnifiedComfort2G) && (dev.ProjectCompatibilityVersion.Major == 16))
            {
                if (!string.IsNullOrEmpty(targetBehaviour.GetRuntimeAddonId()))
                {
                    var d = m_dataPool[id].LoadData.BusinessLogicLoadInfo as IDictionary<string, string[]>;
                    if (d != null && d.ContainsKey("AddonsToInstall"))
                    {
                        // The key is replaced only when the business logic already supplied it; no
                        // new AddonsToInstall entry is created here.
                        d["AddonsToInstall"] = new string[] { targetBehaviour.GetRuntimeAddonId() };
                    }
                    m_dataPool[id].LoadData.BusinessLogicLoadInfo=d;
                }
            }
        }

        /// <summary>
        /// Runs the image change first and the runtime change second, because the image step can
        /// replace the action flags the runtime step acts on.
        /// </summary>
        private bool DoPreDownloadAction(int id, ICoreObject target, ITargetSpecificDownloadBehaviour targetBehaviour, ref RequiredPreDownloadAction preDownloadAction, IMessageHandler messageHandler)
        {
            if (!DoImageChangeIfNecessary(id, target, targetBehaviour, ref preDownloadAction, messageHandler))
            {
                return false;
            }

            // Only non-IL devices get a separate runtime change; for other device types
            // IsImageUpgrade and IsImageDowngrade treat runtime flags as image changes instead.
            if (targetBehaviour.DeviceType == DeviceType.NonIlDevice)
            {
                if (!DoRuntimeChangeIfNecassary(id, target, targetBehaviour, preDownloadAction, messageHandler))
                {
                    return ShowProcessStateMessage(id, target, MessageId_RuntimeUpgradeFailed);
                }
            }

            return true;
        }

        /// <summary>
        /// Always returns false, so callers can return its result directly; the message is
        /// suppressed when the process was canceled, since the user already stopped it.
        /// </summary>
        private bool ShowProcessStateMessage(int id, ICoreObject target, string message)
        {
            if (m_dataPool[id].DomainServiceProcessState.ActualProcessState != ProcessState.Canceled)
            {
                ShowMessage(id, target, message);
            }
            return false;
        }

        /// <summary>
        /// Sets the progress text, stores runtime-value messages, applies the start-runtime
        /// setting, runs the connection's downloader with the files to keep, and on success records
        /// the download time on the device. Returns the downloader's result.
        /// </summary>
        bool IHmiScsDownload.Download(int id, ITargetSpecificDownloadBehaviour targetBehaviour)
        {
            // Only the first behaviour is kept, so PasswordLevelProtection is always built from
            // the device of the first Download.
            if (m_targetBehaviour == null)
            {
                m_targetBehaviour = targetBehaviour;
            }

            m_dataPool[id].DomainServiceProcessState.ActionInfo = m_resourceManager.GetString("DownloadInfo_Text");

            // The connection is expected to provide an IDownloader through IServiceProvider.
            IDownloader downloader = ((IServiceProvider)m_dataPool[id].Connection).GetService(typeof(IDownloader)) as IDownloader;

            Tracer.AddLogEntry("PreDownload", m_dataPool[id].ProjectName, m_dataPool[id].DeviceName);

            ICoreObject coreTargetToLoad = m_dataPool[id].TargetToLoad;
            IMessageHandler messageHandler = GetMessageHandler(id, m_syncHelper, coreTargetToLoad, m_dataPool);
            IHmiObject deviceObj = this.HmiDownloadUtils.GetHmiDevice(coreTargetToLoad);

            // The persistency service comes from a DLC loaded from the target's working context.
            IMessagePersistency m_MessagePersistency = (((Siemens.Automation.Basics.IDlc)coreTargetToLoad.Context).WorkingContext.DlcManager.Load(s_MessagePersistencyDlc) as IServiceProvider)?.GetService(typeof(IMessagePersistency)) as IMessagePersistency;

            IDictionary<string, string[]> additionalProgramsForDownload = m_dataPool[id].LoadData.BusinessLogicLoadInfo as IDictionary<string, string[]>;
            // Runs before the download so the runtime-value choices are stored under the project
            // id; its return value is always true and is not checked.
            SetMessagesForPersistency(deviceObj, coreTargetToLoad, m_dataPool[id].LoadMessageHeadline, m_MessagePersistency);

            if (null != additionalProgramsForDownload)
            {
                if (additionalProgramsForDownload.ContainsKey("StartRuntimeAfterDownload"))
                {
                    if (additionalProgramsForDownload["StartRuntimeAfterDownload"].Length > 0)
                    {
                        // Compared with == against bool.TrueString, so only the exact text True
                        // turns the setting on; True also makes SetLoadSetting add the reset
                        // options to LoadSettings.
                        if (additionalProgramsForDownload["StartRuntimeAfterDownload"][0] == bool.TrueString)
                        {
                            targetBehaviour.StartRuntimeAfterDownload = true;
                            SetLoadSetting(m_dataPool[id].LoadMessageHeadline, targetBehaviour);
                        }
                    }
                }
            }

            // Only a full download to an IL device fetches the private key PEM file before the
            // transfer and deletes it afterwards.
            bool downpasssel = ((targetBehaviour.DeviceType == DeviceType.IlDevice) && (targetBehaviour.GetDownloadMode() == DownloadModes.Full));
            if (downpasssel)
                PasswordLevelProtection?.GetPrivateKeyPemFile(HmiDownloadUtils.GetHmiDevice(m_dataPool[id].TargetToLoad));
            // Read after StartRuntimeAfterDownload may have been set above, so the value passed
            // reflects that change.
            IList<string> ignoredFileTypes = this.GetIgnoredFileTypes(m_dataPool[id].LoadMessageHeadline, targetBehaviour.StartRuntimeAfterDownload);
            bool downloadOk = downloader.Download(messageHandler, targetBehaviour, ignoredFileTypes);
            if (downpasssel)
                PasswordLevelProtection?.DeletePrivateKeyPemFile();
            // Only a successful download updates the broker's last download info, stamped with the
            // current UTC time.
            if (downloadOk)
            {
                IEs2rtBrokerInfoDlc es2rtBrokerInfoDlc = deviceObj.Context.LoadDlc("Siemens.Welrator.Hmi.Es2rt.Frame.Broker.Es2rtBrokerInfoDlc") as IEs2rtBrokerInfoDlc;
                es2rtBrokerInfoDlc.UpdateLastDownloadInfo(coreTargetToLoad, DateTime.UtcNow);
            }

            Tracer.AddLogEntry("PostDownload", m_dataPool[id].ProjectName, m_dataPool[id].DeviceName);
            return downloadOk;
        }

        /// <summary>
        /// Only writes the closing trace entry; the connection stays open until Dispose.
        /// </summary>
        bool IHmiScsDownload.PostDeviceDownload(int id)
        {
            Tracer.AddLogEntry("Close", m_dataPool[id].ProjectName, m_dataPool[id].DeviceName);
            return true;
        }

        /// <summary>
        /// Disconnects every stored connection, empties the pool so ids can be reused by Init, and
        /// writes the collected trace results.
        /// </summary>
        void IHmiScsDownload.Dispose()
        {
            foreach (DownloadData data in m_dataPool.Values)
            {
                data.Connection.Disconnect();
            }
            m_dataPool.Clear();
            Tracer.WriteTraceResults();
        }

        /// <summary>
        /// Gets the device manager client builder factory;
        /// </summary>
        protected virtual DeviceManagerClientBuilder DeviceManagerClientFactory
        {
            // Created on first use and reused for all installers; the property is virtual so a
            // derived class can supply another builder.
            get
            {
                if(m_deviceManagerClientFactory == null)
                {
                    m_deviceManagerClientFactory = new DeviceManagerClientBuilder();
                }
                return m_deviceManagerClientFactory;
            }
        }

        /// <summary>
        /// Logs the given message id with no parameters as a Message to the feedback context, tied
        /// to the message cell of the target.
        /// </summary>
        private void ShowMessage(int id, ICoreObject target, string messageId)
        {
            m_dataPool[id].MessagePathFactory.FeedbackContext.Log("HmiDownloadFeedback", messageId, DisplayStrategy.Message,
                new MessageCellParameters(null, new object[0]), null, m_dataPool[id].MessagePathFactory.GetMessageCell(target as IBrowsable));
        }

        /// <summary>
        /// Installs the runtime through the connection's node and reports the installer's result;
        /// the using block disposes the installer before the closing trace entry.
        /// </summary>
        private bool RuntimeUpgrade(int id, ICoreObject target, IMessageHandler messageHandler)
        {
            bool upgradeSucceded = true;
            Tracer.AddLogEntry("PreRuntimeInstall", m_dataPool[id].ProjectName, m_dataPool[id].DeviceName);
            using (IESRuntimeInstaller installer = DeviceManagerClientFactory.CreateRuntimeInstaller(target, m_dataPool[id].Connection.Node))
            {
                upgradeSucceded = installer.Install(messageHandler);
            }
            Tracer.AddLogEntry("PostRuntimeInstall", m_dataPool[id].ProjectName, m_dataPool[id].DeviceName);
            return upgradeSucceded;
        }

        /// <summary>
        /// Installs the firmware image through the connection's node; this same call serves image
        /// upgrades and downgrades, as DoImageChangeIfNecessary uses it for both.
        /// </summary>
        private bool ImageUpgrade(int id, ICoreObject target, IMessageHandler messageHandler)
        {
            Tracer.AddLogEntry("PreOsDownload", m_dataPool[id].ProjectName, m_dataPool[id].DeviceName);
            IESFirmwareInstaller firmwareInstaller = DeviceManagerClientFactory.CreateFirmwareInstaller(target, m_dataPool[id].Connection.Node);
            bool upgradeSucceded = firmwareInstaller.Install(messageHandler);
            Tracer.AddLogEntry("PostOsDownload", m_dataPool[id].ProjectName, m_dataPool[id].DeviceName);
            return upgradeSucceded;
        }

        /// <summary>
        /// The second category is read only when the first yields none, so image and firmware
        /// mismatch messages take priority over the SCS info messages.
        /// </summary>
        private RequiredPreDownloadAction GetPreDownloadAction(ILoadMessageHeadline loadMessageHeadline, ICoreObject target)
        {
            RequiredPreDownloadAction result = GetPreDownloadAction(loadMessageHeadline.LookForCategoryLine("ImageFirmwareMissMatchCategory"), target);
            if (result == RequiredPreDownloadAction.none)
            {
                result = GetPreDownloadAction(loadMessageHeadline.LookForCategoryLine("HMI_TRANSFER_SCS_INFOS"), target);
            }
            return result;
        }

        /// <summary>
        /// Combines flags from every matching message in the category into one value, returning
        /// none for a missing category. For example, an image upgrade message plus a runtime
        /// installation message gives ImageUpgrade, RuntimeUpgrade and RuntimeInstallation
        /// together.
        /// </summary>
        private RequiredPreDownloadAction GetPreDownloadAction(ILoadMessageCategoryLine catLine, ICoreObject target)
        {
            RequiredPreDownloadAction result = RequiredPreDownloadAction.none;

            if (null == catLine)
            {
                return result;
            }

            // The category line is cast to ILoadMessage to reach its list of child messages.
            foreach (ILoadMessage message in ((ILoadMessage)catLine).LoadMessageList)
            {
                // Messages for other targets in the same category are ignored.
                if (message.Target == target)
                {
                    // A Boolean message counts only when its value is the text True, that is, when
                    // the user checked it; any other input type always counts.
                    if (message.InputType != LoadMessageInputType.Boolean || message.InputValue == bool.TrueString)
                    {
                        switch (message.MessageId)
                        {
                            case "HMI_TRANSFER_IMAGE_DOWNGRADE_REQUIRED":
                            case "HMI_TRANSFER_IMAGE_DOWNGRADE_REQUIRED_IL":
                            case "HMI_TRANSFER_MINOR_IMAGE_DOWNGRADE_AVAILABLE":
                            case "HMI_TRANSFER_MINOR_IMAGE_DOWNGRADE_AVAILABLE_IL":
                            case "HMI_TRANSFER_MAJOR_IMAGE_DOWNGRADE_AVAILABLE":
                            case "HMI_TRANSFER_MAJOR_IMAGE_DOWNGRADE_AVAILABLE_IL":
                                // An image downgrade also implies a runtime downgrade, so both
                                // flags are set together.
                                result |= (RequiredPreDownloadAction.ImageDowngrade | RequiredPreDownloadAction.RuntimeDowngrade);
                                break;
                            case "HMI_TRANSFER_IMAGE_UPGRADE_REQUIRED":
                            case "HMI_TRANSFER_IMAGE_UPGRADE_REQUIRED_IL":
                            case "HMI_TRANSFER_MAJOR_IMAGE_UPGRADE_AVAILABLE":
                            case "HMI_TRANSFER_MAJOR_IMAGE_UPGRADE_AVAILABLE_IL":
                            case "HMI_TRANSFER_MINOR_IMAGE_UPGRADE_AVAILABLE":
                            case "HMI_TRANSFER_MINOR_IMAGE_UPGRADE_AVAILABLE_IL":
                                // An image upgrade also implies a runtime upgrade, so both flags
                                // are set together.
                                result |= (RequiredPreDownloadAction.ImageUpgrade | RequiredPreDownloadAction.RuntimeUpgrade);
                                break;
                            case "HMI_TRANSFER_RUNTIME_DOWNGRADE_REQUIRED":
                            case "HMI_TRANSFER_RUNTIME_DOWNGRADE_REQUIRED_IL":
                            case "HMI_TRANSFER_RUNTIME_DOWNGRADE_AVAILABLE":
                            case "HMI_TRANSFER_RUNTIME_DOWNGRADE_AVAILABLE_IL":
                                result |= RequiredPreDownloadAction.RuntimeDowngrade;
                                break;
                            case "HMI_TRANSFER_RUNTIME_UPGRADE_REQUIRED":
                            case "HMI_TRANSFER_RUNTIME_UPGRADE_REQUIRED_IL":
                            case "HMI_TRANSFER_RUNTIME_UPGRADE_AVAILABLE":
                            case "HMI_TRANSFER_RUNTIME_UPGRADE_AVAILABLE_IL":
                                result |= RequiredPreDownloadAction.RuntimeUpgrade;
                                break;
                            case "HMI_TRANSFER_RUNTIME_INSTALLATION_REQUIRED":
                            case "HMI_TRANSFER_OTHER_RUNTIME_INSTALLATION_REQUIRED":
                            case "HMI_TRANSFER_CORRUPT_RUNTIME_REINSTALLATION_REQUIRED":
                                result |= RequiredPreDownloadAction.RuntimeInstallation;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Runs the runtime installer when any runtime flag is set, then logs in again and checks
        /// the device. Returns false on cancel, installer failure or a failed login; with no
        /// runtime flags it returns true without doing anything.
        /// </summary>
        private bool DoRuntimeChangeIfNecassary(int id, ICoreObject target, ITargetSpecificDownloadBehaviour targetBehaviour,
            RequiredPreDownloadAction preDownloadAction, IMessageHandler messageHandler)
        {
            string resourceString = string.Empty;
            // The progress text follows a fixed priority: downgrade, then upgrade, then
            // installation. For example, RuntimeUpgrade with RuntimeInstallation shows
            // RuntimeUpgradeInfo_Text.
            if ((preDownloadAction & RequiredPreDownloadAction.RuntimeDowngrade) > 0)
            {
                resourceString = "RuntimeDowngradeInfo_Text";
            }
            else if ((preDownloadAction & RequiredPreDownloadAction.RuntimeUpgrade) > 0)
            {
                resourceString = "RuntimeUpgradeInfo_Text";
            }
            else if ((preDownloadAction & RequiredPreDownloadAction.RuntimeInstallation) > 0)
            {
                resourceString = "RuntimeInstallationInfo_Text";
            }

            // Downgrade, upgrade and installation all go through the same RuntimeUpgrade
            // installer; only the text shown differs.
            if ((preDownloadAction & (RequiredPreDownloadAction.RuntimeDowngrade | RequiredPreDownloadAction.RuntimeInstallation | RequiredPreDownloadAction.RuntimeUpgrade)) > 0)
            {
                string resourceValue = m_resourceManager.GetString(resourceString);
                m_dataPool[id].DomainServiceProcessState.ActionInfo = resourceValue;
                m_dataPool[id].MessagePathFactory.FeedbackContext.Log("HmiDownloadFeedback", "TRANSFER_MESSAGE", DisplayStrategy.Info,
                new MessageCellParameters(null, resourceValue), null, m_dataPool[id].MessagePathFactory.GetMessageCell(target as IBrowsable));

                // A cancel in the message handler counts as failure even when the installer
                // reports success.
                bool upgradeSucceded = RuntimeUpgrade(id, target, messageHandler);
                if (messageHandler.IsCanceled || !upgradeSucceded)
                {
                    return false;
                }

                // The device is changed by the install, so a fresh login is needed before
                // CheckTargetDevice can query it.
                IHmiScsClientSession scsClientSession = targetBehaviour.GetHmiScsClientSession(null, messageHandler);
                if (!scsClientSession.Login(messageHandler, null))
                {
                    ShowMessage(id, target, "SCS_TARGET_RECONNECT_AFTER_UPGRADE_FAILED_MESSAGE");
                    return false;
                }
                CheckTargetDevice(m_dataPool[id].Connection, target, messageHandler, targetBehaviour);
            }

            return true;
        }

        /// <summary>
        /// Runs the firmware installer when IsImageDowngrade or IsImageUpgrade holds, then replaces
        /// preDownloadAction with the runtime work still left. Returns false on installer failure
        /// or when the follow-up check aborts; with no image change it returns true and leaves the
        /// flags alone.
        /// </summary>
        private bool DoImageChangeIfNecessary(int id, ICoreObject target, ITargetSpecificDownloadBehaviour targetBehaviour,
            ref RequiredPreDownloadAction preDownloadAction, IMessageHandler messageHandler)
        {
            // Computed before the check; it stays empty when no image change is needed and is then
            // not used.
            string resourceString = GetResourceId(targetBehaviour, preDownloadAction);
        

            if (IsImageDowngrade(targetBehaviour, preDownloadAction) || IsImageUpgrade(targetBehaviour, preDownloadAction))
            {
                m_dataPool[id].DomainServiceProcessState.ActionInfo = m_resourceManager.GetString(resourceString);

                // Installer failure returns false here without a message; PreDeviceDownload then
                // shows the runtime-upgrade-failed message through ShowProcessStateMessage.
                if (!ImageUpgrade(id, target, messageHandler))
                {
                    return false;
                }
                // A state other than Ok or Warnings after the firmware step clears all flags but
                // still returns true, so the runtime change is skipped and PreDeviceDownload stops
                // at its own state check.
                if ((m_dataPool[id].DomainServiceProcessState.ActualProcessState != ProcessState.Ok) &&
                    (m_dataPool[id].DomainServiceProcessState.ActualProcessState != ProcessState.Warnings))
                {
                    //Downgrade could not be done. In this case we do not install runtimes after downgrade
                    preDownloadAction = RequiredPreDownloadAction.none;
                    return true;
                }

                // Original runtime flags are discarded here; afterwards the action is only none,
                // RuntimeInstallation or Abort, as decided by the device check after re-login.
                preDownloadAction = UpdatePreDownloadActionAfterFirmwareUpdate(id, target, messageHandler, targetBehaviour);
                if (preDownloadAction == RequiredPreDownloadAction.Abort)
                {
                    if (m_dataPool[id].DomainServiceProcessState.ActualProcessState != ProcessState.Canceled)
                    {
                        ShowMessage(id, target, "SCS_TARGET_FIRMWARE_UPGRADE_FAILED_MESSAGE");
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Picks the image progress text, with downgrade winning when both directions apply, and
        /// returns an empty string when neither applies.
        /// </summary>
        private string GetResourceId(ITargetSpecificDownloadBehaviour targetBehaviour, RequiredPreDownloadAction preDownloadAction)
        {
            string resourceString = string.Empty;
     
            if (IsImageDowngrade(targetBehaviour, preDownloadAction))
            {
                resourceString = "ImageDowngradeInfo_Text";
            }
            else if (IsImageUpgrade(targetBehaviour, preDownloadAction))
            {
                resourceString = "ImageUpgradeInfo_Text";
            }

            return resourceString;
        }

        /// <summary>
        /// For non-IL devices only the ImageUpgrade flag counts; for any other device type
        /// RuntimeUpgrade counts too, so a runtime upgrade there is done by a firmware install.
        /// </summary>
        private bool IsImageUpgrade(ITargetSpecificDownloadBehaviour targetBehaviour, RequiredPreDownloadAction preDownloadAction)
        {
            if (targetBehaviour.DeviceType == DeviceType.NonIlDevice)
            {
                if ((preDownloadAction & RequiredPreDownloadAction.ImageUpgrade) > 0)
                {
                    return true;
                }
            }
            else
            {
                // Example: an IL device with only RuntimeUpgrade set returns true and so gets the
                // firmware installer with ImageUpgradeInfo_Text.
                if ((preDownloadAction & (RequiredPreDownloadAction.RuntimeUpgrade | RequiredPreDownloadAction.ImageUpgrade)) > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Mirrors IsImageUpgrade for downgrades: non-IL devices need ImageDowngrade, other device
        /// types also accept RuntimeDowngrade.
        /// </summary>
        private bool IsImageDowngrade(ITargetSpecificDownloadBehaviour targetBehaviour, RequiredPreDownloadAction preDownloadAction)
        {
            if (targetBehaviour.DeviceType == DeviceType.NonIlDevice)
            {
                if ((preDownloadAction & RequiredPreDownloadAction.ImageDowngrade) > 0)
                {
                    return true;
                }
            }
            else
            {
                if ((preDownloadAction & (RequiredPreDownloadAction.RuntimeDowngrade | RequiredPreDownloadAction.ImageDowngrade)) > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Aborts any open full download, uninstalls then installs the addons listed in the load
        /// info, and logs in again to check the device. Returns false if any step fails.
        /// </summary>
        private bool DoRuntimeAddonManipulation(int id, ICoreObject target, ITargetSpecificDownloadBehaviour targetBehaviour, IMessageHandler messageHandler)
        {
            IHmiScsClientSession scsClientSession = targetBehaviour.GetHmiScsClientSession(null, messageHandler);
            // The same abort as in PreDeviceDownload is repeated because the image or runtime
            // steps may have logged the session in again.
            if (scsClientSession.IsLoggedIn())
            {
                if (!scsClientSession.AbortFullDownload(messageHandler))
                {
                    ShowMessage(id, target, MessageId_UpgradeFailed);
                    return false;
                }
            }

            Tracer.AddLogEntry("PreRuntimeAddonManipulation", m_dataPool[id].ProjectName, m_dataPool[id].DeviceName);
            IESAddonManager addonManager = DeviceManagerClientFactory.CreateAddonManipulator(target, m_dataPool[id].Connection.Node);

            Dictionary<string, string[]> additionalProgramsForDownload = m_dataPool[id].LoadData.BusinessLogicLoadInfo as Dictionary<string, string[]>;
            bool addonManipulated = true;
            // Uninstall runs first and only for a non-empty list; the result is ANDed into
            // addonManipulated.
            if (additionalProgramsForDownload.ContainsKey("AddonsToUnInstall") && additionalProgramsForDownload["AddonsToUnInstall"] != null && additionalProgramsForDownload["AddonsToUnInstall"].Length > 0)
            {
                addonManipulated &= addonManager.UnInstall(additionalProgramsForDownload["AddonsToUnInstall"], messageHandler);
            }
            // Install is skipped when the uninstall failed, so a failed removal never leads to an
            // install on top of it.
            if (addonManipulated && additionalProgramsForDownload.ContainsKey("AddonsToInstall") && additionalProgramsForDownload["AddonsToInstall"] != null && additionalProgramsForDownload["AddonsToInstall"].Length > 0)
            {
                addonManipulated &= addonManager.Install(additionalProgramsForDownload["AddonsToInstall"], messageHandler);
            }
            if (!addonManipulated)
            {
                return false;
            }

            Tracer.AddLogEntry("PostRuntimeAddonManipulation", m_dataPool[id].ProjectName, m_dataPool[id].DeviceName);
            // Only reached after both addon steps succeed; the PostRuntimeAddonManipulation trace
            // entry is written before the re-login.
            if (!scsClientSession.Login(messageHandler, null))
            {
                ShowMessage(id, target, "SCS_TARGET_RECONNECT_AFTER_UPGRADE_FAILED_MESSAGE");
                return false;
            }
            CheckTargetDevice(m_dataPool[id].Connection, target, messageHandler, targetBehaviour);
            return addonManipulated;
        }

        /// <summary>
        /// True when the load info is a Dictionary of string arrays whose AddonsToInstall or
        /// AddonsToUnInstall entry holds at least one item; the as cast yields null, and so false,
        /// for any other type.
        /// </summary>
        private bool RuntimeAddonManipulationNeeded(int id)
        {
            Dictionary<string, string[]> additionalProgramsForDownload = m_dataPool[id].LoadData.BusinessLogicLoadInfo as Dictionary<string, string[]>;
            if (additionalProgramsForDownload == null)
            {
                return false;
            }
            if ((additionalProgramsForDownload.ContainsKey("AddonsToInstall") && null != additionalProgramsForDownload["AddonsToInstall"] && additionalProgramsForDownload["AddonsToInstall"].Length > 0)
                || (additionalProgramsForDownload.ContainsKey("AddonsToUnInstall") && null != additionalProgramsForDownload["AddonsToUnInstall"] && additionalProgramsForDownload["AddonsToUnInstall"].Length > 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets file types that should not be overwritten by the download
        /// </summary>
        /// <param name="loadMessageHeadline">Download details</param>
        /// <param name="isStartRuntimeValid">Is start runtime valid</param>
        private IList<string> GetIgnoredFileTypes(ILoadMessageHeadline loadMessageHeadline, bool isStartRuntimeValid)
        {
            // Starts empty, so with neither category present no file types are kept from being
            // overwritten.
            IList<string> ignoredFiles = new List<string>();

            ILoadMessageCategoryLine catLine = loadMessageHeadline.LookForCategoryLine("HMI_TRANSFER_OVERWRITE");
            if (null != catLine)
            {
                ignoredFiles = AddIgnoredFileTypes(catLine);
            }

            catLine = loadMessageHeadline.LookForCategoryLine("HMI_RUNTIME_VALUES");
            if (null != catLine)
            {
                // Union drops duplicates, so ADMINDATA found in both categories appears only once
                // in the result.
                ignoredFiles = ignoredFiles.Union(AddIgnoredFileTypes(catLine)).ToList();
            }

            return ignoredFiles;
        }

        /// <summary>
        /// Maps Boolean answers to file types: RECIPE when overwriting recipes is declined,
        /// ADMINDATA when overwriting the password list is declined or user management values are
        /// to be kept. Values are compared case-insensitively against True and False.
        /// </summary>
        private IList<string> AddIgnoredFileTypes(ILoadMessageCategoryLine catLine)
        {
            IList<string> ignoredFiles = new List<string>();
            foreach (ILoadMessage message in ((ILoadMessage)catLine).LoadMessageList)
            {
                if (message.MessageId.Equals("HMI_TRANSFER_OVERWRITE_RECIPES"))
                {
                    // Each type is added at most once, and a non-Boolean message never adds
                    // RECIPE.
                    if (!ignoredFiles.Contains("RECIPE") &&
                        (message.InputType == LoadMessageInputType.Boolean) &&
                        message.InputValue.Equals(bool.FalseString, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ignoredFiles.Add("RECIPE");
                    }
                }
                else if (!ignoredFiles.Contains("ADMINDATA") && 
                    (message.InputType == LoadMessageInputType.Boolean))
                {
                    // Once ADMINDATA is in the list, later Boolean messages skip this branch, so
                    // either of the two answers alone is enough.
                    if (message.MessageId.Equals("HMI_TRANSFER_OVERWRITE_PASSWORDLIST") &&
                        message.InputValue.Equals(bool.FalseString, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ignoredFiles.Add("ADMINDATA");
                    }
                    else if (message.MessageId.Equals("HMI_TRANSFER_KEEP_USERMANAGEMENT_VALUES") &&
                        message.InputValue.Equals(bool.TrueString, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ignoredFiles.Add("ADMINDATA");
                    }
                }
            }
            return ignoredFiles;
        }

        /// <summary>
        /// Logs in after the firmware install, checks the device, and returns RuntimeInstallation
        /// when the load info says the runtime must still be installed, otherwise none. A failed
        /// login or a failed abort of the full download returns Abort.
        /// </summary>
        private RequiredPreDownloadAction UpdatePreDownloadActionAfterFirmwareUpdate(int id, ICoreObject target, IMessageHandler messageHandler, ITargetSpecificDownloadBehaviour targetBehaviour)
        {
            IHmiScsClientSession scsClientSession = targetBehaviour.GetHmiScsClientSession(null, messageHandler);
            // The device restarts with new firmware, so the session must be re-established before
            // anything else is asked of it.
            if (!scsClientSession.Login(messageHandler, null))
            {
                return RequiredPreDownloadAction.Abort;
            }
            RequiredPreDownloadAction result = RequiredPreDownloadAction.none;

            CheckTargetDevice(m_dataPool[id].Connection, target, messageHandler, targetBehaviour);

            IDictionary<string, string[]> additionalProgramsForDownload = m_dataPool[id].LoadData.BusinessLogicLoadInfo as IDictionary<string, string[]>;
            if (null != additionalProgramsForDownload)
            {
                if (additionalProgramsForDownload.ContainsKey("RuntimeInstallationNeeded"))
                {
                    // Only the first element is read, and only the exact text True counts; any
                    // other value leaves the result at none.
                    if (additionalProgramsForDownload["RuntimeInstallationNeeded"][0] == bool.TrueString)
                    {
                        result = RequiredPreDownloadAction.RuntimeInstallation;
                        if (!scsClientSession.AbortFullDownload(messageHandler))
                        {
                            return RequiredPreDownloadAction.Abort;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The connection must provide an IDownloadChecker; it rechecks the HMI device after a
        /// pre-download change so the load info reflects the changed device.
        /// </summary>
        private void CheckTargetDevice(IConnection connection, ICoreObject target, IMessageHandler messageHandler, ITargetSpecificDownloadBehaviour targetBehaviour)
        {
            IDownloadChecker checker = ((IServiceProvider)connection).GetService(typeof(IDownloadChecker)) as IDownloadChecker;
            checker.CheckAfterPreDownloadAction(messageHandler, this.HmiDownloadUtils.GetHmiDevice(target), targetBehaviour);
        }

        /// <summary>
        /// Stores each runtime-value message under the project id joined to the message id with an
        /// underscore. For project id P1 and message X the key is P1_X; a null device gives a null
        /// id and so the key _X.
        /// </summary>
        private bool SetMessagesForPersistency(IHmiObject device, ICoreObject target, ILoadMessageHeadline loadMessageHeadline, IMessagePersistency m_MessagePersistency)
        {
            string proID = device?.Context.AccessService<IDeviceTypeService>()?.GetProjectId(target);
            ILoadMessageCategoryLine catLine = loadMessageHeadline.LookForCategoryLine("HMI_RUNTIME_VALUES");

            if (null != catLine)
            {
                foreach (ILoadMessage message in ((ILoadMessage)catLine).LoadMessageList)
                {
                    // Entries are written one per message, so each choice of the category can be
                    // read back by its own key.
                    m_MessagePersistency.SetMessageData(proID + "_" + message.MessageId, message);
                }
            }

            return true;
        }

        /// <summary>
        /// Adds Reset_Values and Reset_Logs to the behaviour's load settings, creating the
        /// dictionary if it is null. Dictionary.Add throws on a key already present, so this runs
        /// at most once per settings dictionary.
        /// </summary>
        private void SetLoadSetting(ILoadMessageHeadline loadMessageHeadline, ITargetSpecificDownloadBehaviour targetBehaviour)
        {
            if (null == targetBehaviour.LoadSettings)
            {
                targetBehaviour.LoadSettings = new Dictionary<string, string>();
            }

            ILoadMessageCategoryLine catLine = loadMessageHeadline.LookForCategoryLine("HMI_RUNTIME_VALUES");

            if (null != catLine)
            {
                // Reset_Values takes the input value of the second message in the runtime values
                // category.
                targetBehaviour.LoadSettings.Add("Reset_Values", ((ILoadMessage)catLine).LoadMessageList[1].InputValue);
            }

            catLine = loadMessageHeadline.LookForCategoryLine("HMI_RESET_ARCHIVES");
            if (null != catLine)
            {
                // Reset_Logs is True only when combo box item 1 is selected; any other index gives
                // False.
                targetBehaviour.LoadSettings.Add("Reset_Logs", (((ILoadMessage)catLine).SelectedComboBoxItem == 1) ? bool.TrueString : bool.FalseString);
            }
        }
        /// <summary>
        /// Loads the release management service through the DLC manager of the target's working
        /// context; FillAddonID_UCP_V16 reads the project compatibility version from it.
        /// </summary>
        private IReleaseManagementService LoadReleaseMgmtDlc(ICoreObject coreTargetToLoad)
        {
            return ((Siemens.Automation.Basics.IDlc)coreTargetToLoad.Context).WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.ReleaseManagement.ReleaseManagementService") as IReleaseManagementService;
        }
    }
}
