using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Resources;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.FolderService;
using Siemens.Automation.FrameApplication.ViewManager;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.ReleaseManagement;
using Siemens.Welrator.Hmi.Device.Dlc.HmiDevice;
using Siemens.Welrator.Hmi.Es2rt.Frame.DownloadSupport;
using Siemens.Welrator.Hmi.Global;
using Siemens.Welrator.Hmi.Global.ProSave;
using Siemens.Welrator.Hmi.Global.Wrapper;
using Siemens.Welrator.Hmi.Transfer.RuntimeCompilerFamilyData;
using Siemens.Welrator.Hmi.Transfer.Prosave;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Device.Dlc.Common;
using Siemens.Welrator.Hmi.Utah.Framework;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.Runtime;
using Siemens.Welrator.HwConfiguration.Hmi.Model;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.HwConfiguration.Runtime;
using Siemens.Automation.Features;
using IHmiControlableDeviceCommon = Siemens.Welrator.Hmi.Utah.Device.IHmiControlableDevice;
using Siemens.Welrator.Hmi.Device.Interfaces.Transfer;
using Siemens.Automation.Utilities.Diagnostics;
using IHmiDeviceSimulator = Siemens.Welrator.Hmi.Global.IHmiDeviceSimulator;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// the maintenance service, contains all the needed
    ///            commands
    /// </summary>
    public class MaintenanceService : IDlc, ICommandTarget
    {
        public IWorkingContext WorkingContext { get { return m_WorkingContext; } }
        /// <summary>
        /// Stores the context even when it is null and reports success only for a non-null context;
        /// PostAttach and every later call read it through WorkingContext.
        /// </summary>
        public bool Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            if (WorkingContext == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns null, so this DLC provides no per-context copies.
        /// </summary>
        /// <summary>
        /// Follows the archiving of the project (undone in PreDetach): the project manager is loaded once here.
        /// </summary>
        public void PostAttach()
        {
            // Loads the project manager once and keeps it in theProjectManager so that PreDetach
            // can remove the same PreArchive handler it adds here; the handler can cancel
            // archiving while simulations or runtimes are running.
            theProjectManager = WorkingContext.DlcManager.Load(s_ProjectManagerDlc) as IProjectManager;
            if (theProjectManager != null && theProjectManager.CurrentCoreContextHandler != null)
            {
                theProjectManager.CurrentCoreContextHandler.PreArchive += CurrentCoreContextHandler_PreArchive;
            }
        }

        /// <summary>
        /// Identifier of the project manager component, passed to the component manager in
        /// PostAttach.
        /// </summary>
        private const string s_ProjectManagerDlc = "Siemens.Automation.CommonServices.ProjectManager";

        public IDlc Clone(IWorkingContext workingContext)
        {
            return null;
        }
        /// <summary>
        /// Asked by the host before unloading; OnCanUnload gives Esrt_Standby when the user
        /// declines to stop running simulations or runtimes, and Ok otherwise.
        /// </summary>
        public PreDetachResults CanUnload
        {
            get
            {
                return OnCanUnload();
            }
        }
        public void PreDetach()
        {
            // Removes the PreArchive subscription added in PostAttach; the null checks match the
            // ones made when subscribing, so nothing is removed when nothing was added.
            if (theProjectManager != null && theProjectManager.CurrentCoreContextHandler != null)
            {
                theProjectManager.CurrentCoreContextHandler.PreArchive -= CurrentCoreContextHandler_PreArchive;
            }
        }
        public void Detach()
        {
            // Drops the cached compile service so that a later StartAction loads it again through
            // the new context instead of reusing one from this context.
            AsyncCompile = null;
            m_WorkingContext = null;
        }
        public string ClassName
        {
            get
            {
                return GetType().FullName;
            }
        }
        /// <summary>
        /// if any other plugins need to know if this DLC can handle a
        /// command use this function if it's found to be handled, you can use
        /// other interfaces to get more functionalities
        /// </summary>
        /// <param name="command">the command that might be supported
        /// by this pluggin</param>
        /// <returns>true if the command can be handled, false otherwise</returns>
        public bool IsResponsible(ICommand command)
        {
            // Null is rejected with ArgumentNullException before CommandID is read.
            if (command == null)
            {
                throw new ArgumentNullException("command", "command cannot be null!");
            }
            switch (command.CommandID)
            {
                // Application.StartRuntime is claimed for every command object; the HMI specific
                // IDs below are claimed only when the command carries an HMI command object.
                case "Application.StartRuntime":
                    return true;
                case "Application.StartDeviceSimulation":
                case "Hmi.StartRuntime":
                case "Hmi.StopRuntime":
                case "Hmi.Simulate":
                case "Hmi.Backup":
                case "Hmi.Restore":
                case "Hmi.Licence":
                case "Hmi.Options":
                case "Hmi.OSUpdate":
                case "Hmi.BootLoaderUpdate":
                case "Hmi.BackTransfer":
                    return DownloadUtils.HasHmiCommandObject(command);
            }
            // Command IDs not listed are left to other command targets.
            return false;
        }
        /// <summary>
        /// can update the command ui like text menu etc.
        /// </summary>
        /// <param name="command">the concrete ICommand object</param>
        /// <param name="updateUI">the UIupdate object that
        /// is used to enable disable etc controls</param>
        /// <returns>true if the command could be handled,
        /// false otherwise</returns>
        public bool UpdateCommandUI(ICommand command,
            ICommandUIUpdate updateUI)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command",
                    "command cannot be null!");
            }
            if (updateUI == null)
            {
                throw new ArgumentNullException("updateUI",
                    "updateUI cannot be null!");
            }
            // retVal is what the host receives as "handled"; retorneD is whether the entry should
            // be enabled. They are kept apart so an entry can be handled but shown disabled.
            bool retVal = false;
            bool retorneD = false;
            ICoreObject coreObject;
            // Looks for a usable object among the command objects first; ContextObject is used
            // only when none of them resolves.
            if (!TryGetCoreObjectFromCommandObject(command, out coreObject))
            {
                // old solution as a fallback:
                coreObject = command.ContextObject as ICoreObject;
                if (coreObject == null)
                {
                    // Without any core object the entry is disabled but the command still counts
                    // as handled, so no other target is asked.
                    updateUI.Enabled = false;
                    return true;
                }
            }
            // Whatever was found (device, folder, application data) is mapped to the HMI
            // application data object that the property and attribute checks below need.
            ICoreObject hmiCoreObject =
                DownloadUtils.GetCoreObjectThatIsHmiApplicationData(coreObject);
            // When the object is missing, the release management service is unavailable, the
            // products are not installed or no HmiDevice link exists, retVal and retorneD stay
            // false: the entry is disabled and the command reported as not handled.
            if (CheckIfFeatureIsSupportedEvaluationIsPossible(hmiCoreObject))
            {
                retorneD = CheckIfFeatureIsSupported(command, updateUI, hmiCoreObject, ref retVal);
            }

            // The feature must be supported and the application data writable; for example a
            // supported Hmi.Backup on a read-only project is shown disabled. The && stops before
            // IsReadOnly when retorneD is false, which covers the null object case.
            updateUI.Enabled = retorneD && !hmiCoreObject.IsReadOnly;
            return retVal;
        }

        /// <summary>
        /// All four conditions are needed before CheckIfFeatureIsSupported can read attributes and
        /// family data from the object; they are checked in this order so later ones are not
        /// evaluated on a null object or missing service.
        /// </summary>
        private bool CheckIfFeatureIsSupportedEvaluationIsPossible(ICoreObject hmiCoreObject)
        {
            IReleaseManagementService rmService = GetReleaseManagementService();
            return hmiCoreObject != null
                   && rmService != null
                   && rmService.AreProductsInstalled(new[] { hmiCoreObject })
                   && hmiCoreObject.GetLinkedObject("Siemens.Welrator.HwConfiguration.Hmi.Model.HmiApplicationData.HmiDevice", GetLinkedObjectsFlags.ApplyDefault) != null;
        }

        private bool CheckIfFeatureIsSupported(ICommand command, ICommandUIUpdate updateUI, ICoreObject hmiCoreObject,
            ref bool retVal)
        {
            // retVal is set to true here so that every recognized command counts as handled;
            // IsFeatureSupported turns it back to false only for unknown IDs.
            retVal = true;
            var attr =
            hmiCoreObject.GetAttributeSet(typeof(IHmiApplicationAttributes), false) as IHmiApplicationAttributes;

            // The runtime compiler family from the application attributes selects the family data,
            // which supplies process name, simulator and SCADA information used by the stop and
            // simulate checks.
            IRuntimeCompilerFamilyData data =
                RuntimeCompilerFamilyDataFactory.Singleton.GetRuntimeCompilerFamilyData(
                    attr.RuntimeCompilerFamily);

            return IsFeatureSupported(command, updateUI, hmiCoreObject, ref retVal, data);
        }

        /// <summary>
        /// Returns whether the command entry is enabled for this HMI object; only command IDs
        /// outside the switch set retVal to false.
        /// </summary>
        private bool IsFeatureSupported(ICommand command, ICommandUIUpdate updateUI, ICoreObject hmiCoreObject,
            ref bool retVal, IRuntimeCompilerFamilyData rtData)
        {
            string commandId = command.CommandID;
            switch (commandId)
            {
                case "Application.StartRuntime":
                case "Hmi.StartRuntime":
                    // The device property must be a boxed bool; a missing or differently typed
                    // value disables runtime start rather than throwing.
                    object rtStartAllowed = DlcCommon.GetPropertyValue(hmiCoreObject, "Transfer_RuntimeStartAllowed");
                    if (!(rtStartAllowed is bool))
                    {
                        return false;
                    }
                    return (bool)rtStartAllowed;
                case "Hmi.StopRuntime":
                    return HandleStopRuntimeOrSimulationContextMenuEntry(rtData, hmiCoreObject, command.WorkingContext);
                case "Application.StartDeviceSimulation":
                case "Hmi.Simulate":
                    return HandleStartSimulationContextMenuEntry(rtData, command, hmiCoreObject);
                case "Hmi.BackTransfer":
                    // Back transfer is always hidden and disabled in the menu, though Execute
                    // still handles its ID.
                    updateUI.Visible = false;
                    return false;
                case "Hmi.Backup":
                case "Hmi.Restore":
                case "Hmi.Licence":
                case "Hmi.Options":
                case "Hmi.OSUpdate":
                case "Hmi.BootLoaderUpdate":
                    // A maintenance entry is enabled only when the device lists the matching
                    // capability and, for HmiILRt devices, the matching feature flag is on.
                    var isSupportedProSaveFeature = SupportsProSaveFeatureFromCommandId(hmiCoreObject, command.CommandID);
                    var result = isSupportedProSaveFeature && IsFeatureSupportedForIlDevice(hmiCoreObject, command.CommandID);
                    return result;
            }
            // Unknown commands are reported as not handled so the host can ask another target.
            retVal = false;
            return false;
        }

        /// <summary>
        /// Devices that are not HmiILRt devices pass unconditionally; for HmiILRt devices only
        /// backup, restore and OS update depend on feature flags, and every other maintenance
        /// command passes.
        /// </summary>
        private bool IsFeatureSupportedForIlDevice(ICoreObject hmiCoreObject, string commandId)
        {
            IFeatureSet featureSet = FeatureSet.Current;
            if (!IsILDevice(hmiCoreObject))
            {
                return true;
            }
            switch (commandId)
            {
                case "Hmi.Backup":
                    return featureSet.IsEnabled("Siemens-Welrator-Hmi-Transfer-IsBackupEnabledForUnifiedComfortAndUnifiedPC");
                case "Hmi.Restore":
                    return featureSet.IsEnabled("Siemens-Welrator-Hmi-Transfer-IsRestoreEnabledForUnifiedComfortAndUnifiedPC");
                case "Hmi.OSUpdate":
                    return featureSet.IsEnabled("Siemens-Welrator-Hmi-Transfer-IsOsUpdateEnabledForUnifiedComfort");
            }
            return true;
        }

        private string GetRunningVersion(IWorkingContext workingContext)
        {
            var idlcObject = workingContext.DlcManager.Load("Siemens.Welrator.Hmi.Utah.Framework.ConfigurationService");
            var version = idlcObject as IConfiguration;
            if (version != null)
            {
                return GetVersionFromVersionString(version.Version);
            }
            return null;
        }

        private string GetVersionFromVersionString(string versionText)
        {
            var version = new Version(versionText);
            return version.Major.ToString(CultureInfo.InvariantCulture) + "." + version.Minor.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A device counts as an IL device when its runtime compiler family starts with HmiILRt,
        /// compared case-insensitively; with no current device the answer is false.
        /// </summary>
        private bool IsILDevice(ICoreObject hmiCoreObject)
        {
            IHmiDevice device = DownloadUtils.GetCurrentDevice(hmiCoreObject);
            if (device != null && device.RuntimeCompilerFamily.StartsWith("HmiILRt", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// cancel archive if a simulation or runtime is running
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The event argument.</param>
        void CurrentCoreContextHandler_PreArchive(object sender, CancelEventArgs e)
        {
            // CheckRunningSimulationsOrRuntimes returns false only when something is still running
            // and the user declined to stop it; archiving is cancelled exactly then.
            e.Cancel = !CheckRunningSimulationsOrRuntimes();
        }

        /// <summary>
        /// Matches runtime compiler families starting with _Client, case-insensitively; used with
        /// IsScada to disable simulation for client devices.
        /// </summary>
        private bool IsWinCCClientDevice(ICoreObject hmiCoreObject)
        {
            IHmiDevice device = DownloadUtils.GetCurrentDevice(hmiCoreObject);
            if (device != null && device.RuntimeCompilerFamily.StartsWith("_Client", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps a menu command ID to the capability name that SupportsProSaveFeature looks for in
        /// the device's capability list. Only called for the six IDs listed; any other ID throws
        /// InvalidOperationException.
        /// </summary>
        private bool SupportsProSaveFeatureFromCommandId(ICoreObject coreObject, string commandID)
        {
            switch (commandID)
            {
                case "Hmi.Backup":
                    return SupportsProSaveFeature(coreObject, "Backup");
                case "Hmi.Restore":
                    return SupportsProSaveFeature(coreObject, "Restore");
                case "Hmi.Licence":
                    // Licensing is available through either capability: when Authorize is listed
                    // the switch breaks and the method returns true; otherwise License decides.
                    if (!SupportsProSaveFeature(coreObject, "Authorize"))
                        return SupportsProSaveFeature(coreObject, "License");
                    break;
                case "Hmi.Options":
                    return SupportsProSaveFeature(coreObject, "Options");
                case "Hmi.OSUpdate":
                    return SupportsProSaveFeature(coreObject, "OSUpdate");
                case "Hmi.BootLoaderUpdate":
                    return SupportsProSaveFeature(coreObject, "BootLoaderUpdate");
                default:
                    throw new InvalidOperationException("switch Case doesnt handle the CommandID: " + commandID);
            }
            return true;
        }

        /// <summary>
        /// Walks the command objects in order and stops at the first one any strategy in
        /// TryGetCoreObject resolves; with no command objects, or none resolvable, coreObject stays
        /// null and false is returned.
        /// </summary>
        private bool TryGetCoreObjectFromCommandObject(ICommand command, out ICoreObject coreObject)
        {
            coreObject = null;
            if (command.CommandObjects != null)
            {
                foreach (var cmdObj in command.CommandObjects)
                {
                    if (TryGetCoreObject(cmdObj, ref coreObject))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Tries each way of reaching the HMI object in a fixed order, and the first strategy that
        /// succeeds sets coreObject. Direct HmiApplicationData and DeviceData objects win over a
        /// link target, which wins over device folders and finally over objects reached through a
        /// service provider.
        /// </summary>
        private bool TryGetCoreObject(object cmdObj, ref ICoreObject coreObject)
        {
            if (TryGetCoreObjectWithTypeHmiApplicationData(cmdObj, ref coreObject))
            {
                return true;
            }
            if (TryGetCoreObjectWithTypeDeviceData(cmdObj, ref coreObject))
            {
                return true;
            }
            if (TryGetCoreObjectWithCmdObjTarget(cmdObj, ref coreObject))
            {
                return true;
            }
            if (TryGetCoreObjectWithVirtualFolder(cmdObj, ref coreObject))
            {
                return true;
            }
            if (TryGetCoreObjectWithFolderData(cmdObj, ref coreObject))
            {
                return true;
            }
            if (TryGetCoreObjectWithServiceProvider(cmdObj, ref coreObject))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// For a command object exposing IServiceProvider, asks it for its ICoreObject, follows the
        /// link target and, when that target is HmiApplicationData, returns the target of that
        /// target.
        /// </summary>
        private static bool TryGetCoreObjectWithServiceProvider(object cmdObj, ref ICoreObject coreObject)
        {
            if (cmdObj is IServiceProvider)
            {
                var serviceProvider = (IServiceProvider)cmdObj;
                var model = (ICoreObject)serviceProvider.GetService(typeof(ICoreObject));
                if (model != null)
                {
                    var target = model.GetTarget();
                    if (target != null && target.IsTypeOf(HmiApplicationData.FullName))
                    {
                        coreObject = target.GetTarget();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A plain FolderData object resolves to its parent only when the parent is HmiDeviceData;
        /// other folders are not accepted.
        /// </summary>
        private static bool TryGetCoreObjectWithFolderData(object cmdObj, ref ICoreObject coreObject)
        {
            var folder = cmdObj as ICoreObject;
            if (folder != null && folder.IsTypeOf("Siemens.Automation.DomainModel.FolderData"))
            {
                var parent = folder.GetParent();
                if (parent != null && parent.IsTypeOf(HmiDeviceData.FullName))
                {
                    coreObject = parent;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A virtual folder resolves to its model parent when that parent is a core object of type
        /// HmiDeviceData.
        /// </summary>
        private static bool TryGetCoreObjectWithVirtualFolder(object cmdObj, ref ICoreObject coreObject)
        {
            var virtualFolder = cmdObj as IVirtualFolder;
            if (virtualFolder != null)
            {
                if (((IDomainContext)virtualFolder).ModelParent is ICoreObject && ((ICoreObject)((IDomainContext)virtualFolder).ModelParent).IsTypeOf(HmiDeviceData.FullName))
                {
                    coreObject = ((IDomainContext)virtualFolder).ModelParent as ICoreObject;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Follows the link target of a core object, for example a reference in the project tree,
        /// and accepts it only when the target is HmiApplicationData.
        /// </summary>
        private static bool TryGetCoreObjectWithCmdObjTarget(object cmdObj, ref ICoreObject coreObject)
        {
            if (cmdObj is ICoreObject)
            {
                var model = (cmdObj as ICoreObject).GetTarget();
                if (model != null && model.IsTypeOf(HmiApplicationData.FullName))
                {
                    coreObject = model;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Accepts a DeviceData object itself; UpdateCommandUI later maps it to its HMI application
        /// data.
        /// </summary>
        private static bool TryGetCoreObjectWithTypeDeviceData(object cmdObj, ref ICoreObject coreObject)
        {
            if (cmdObj is ICoreObject && (cmdObj as ICoreObject).IsTypeOf(DeviceData.FullName))
            {
                coreObject = cmdObj as ICoreObject;
                return true;
            }
            return false;
        }

        private static bool TryGetCoreObjectWithTypeHmiApplicationData(object cmdObj, ref ICoreObject coreObject)
        {
            if (cmdObj is ICoreObject && (cmdObj as ICoreObject).IsTypeOf(HmiApplicationData.FullName))
            {
                coreObject = cmdObj as ICoreObject;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Decides whether Stop runtime is enabled. For devices that are not HmiILRt devices it is
        /// enabled when any process whose name starts with the family's process name is running.
        /// For HmiILRt devices it depends on the simulator for the project's compatibility version.
        /// </summary>
        private bool HandleStopRuntimeOrSimulationContextMenuEntry(IRuntimeCompilerFamilyData data, ICoreObject hmiCoreObject, IWorkingContext workingContext)
        {
            if (!IsILDevice(hmiCoreObject))
            {
                return Wrapper.ProcessWrapper.GetProcessesStartingWith(data.Processname).ToList().Count() > 0;
            }
            IReleaseManagementService rmService = GetReleaseManagementService();
            if (rmService == null)
            {
                return false;
            }
            // Builds a "Major.Minor" key from the project compatibility version, for example 2 and
            // 3 give "2.3", which selects the simulator installation to check.
            string projectVersion = rmService.ProjectCompatibilityVersion.Major + "." +
                                     rmService.ProjectCompatibilityVersion.Minor;
            if (data.IsSimulatorInstalled(projectVersion))
            {
                IHmiDownloadUtils dlUtils = new HmiDownloadUtils();
                IHmiDevice hmiDevice = dlUtils.GetHmiDevice(hmiCoreObject);
                if (data.IsSimulatorRunning())
                {
                    // While the simulator is running, the device's connection address is set to
                    // the local loopback address so that online access reaches the local
                    // simulator; the entry is then enabled.
                    dlUtils.SetConnectionAddress("127.0.0.1", hmiDevice, true);
                    return true;
                }
                else
                {
                    // An installed but stopped simulator has its loopback address removed from the
                    // device again, and the entry stays disabled.
                    dlUtils.CleanUpConnectionAddress(hmiDevice);
                }
            }
            return false;
        }

        /// <summary>
        /// Enables simulation only when a simulator is installed for the project's compatibility
        /// version. Client devices of SCADA families are excluded, and tag or script simulation is
        /// excluded for HmiILRt devices. Without a release management service the entry stays
        /// disabled.
        /// </summary>
        private bool HandleStartSimulationContextMenuEntry(IRuntimeCompilerFamilyData rtData, ICommand command, ICoreObject hmiCoreObject)
        {
            bool simInstalled = false;
            if (rtData.IsScada && IsWinCCClientDevice(hmiCoreObject))
            {
                return simInstalled;
            }
            IReleaseManagementService rmService = GetReleaseManagementService();
            if (rmService != null)
            {
                string projectVersion = rmService.ProjectCompatibilityVersion.Major + "." +
                                        rmService.ProjectCompatibilityVersion.Minor;
                simInstalled = rtData.IsSimulatorInstalled(projectVersion);
                // Convert.ToString gives an empty string for a missing argument, so the type check
                // below is skipped and only the installed simulator decides.
                string simtype = Convert.ToString(command.Arguments["Simulation"]);
                if (simInstalled && !String.IsNullOrEmpty(simtype))
                {
                    // Compared case-insensitively here, so "TAG" or "Tag" count as tag simulation.
                    string simTypeLowerCase = simtype.ToLowerInvariant();
                    if (simTypeLowerCase == "tag" || simTypeLowerCase == "script")
                    {
                        //tag and script simulation are not supported for IL devices
                        if (IsILDevice(hmiCoreObject))
                        {
                            simInstalled = false;
                        }
                    }
                }
            }
            return simInstalled;
        }

        /// <summary>
        /// execute the given command
        /// </summary>
        /// <param name="command">command containing all relevant information for execution</param>
        /// <returns>the command result</returns>
        public CommandResult Execute(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command", "command cannot be null!");
            }

            // The current selection in the working context wins; only when nothing is selected
            // does the first HmiApplicationData among the command objects become the target.
            ICoreObject target = DownloadUtils.GetSelectedObject(WorkingContext);

            if (target == null && command.CommandObjects != null)
            {
                foreach (object cmdObj in command.CommandObjects)
                {
                    if (cmdObj is ICoreObject && (cmdObj as ICoreObject).IsTypeOf(HmiApplicationData.FullName))
                    {
                        target = cmdObj as ICoreObject;
                        break;
                    }
                }
            }
            switch (command.CommandID)
            {
                case "Application.StartRuntime":
                case "Hmi.StartRuntime":
                    // Starts runtime asynchronously via StartAction; OK is returned at once, also
                    // when target is null and nothing is started.
                    StartAction(StartActions.Runtime, target);
                    return new CommandResult(CommandReturnCodes.OK);
                case "Hmi.StopRuntime":
                    // If no ICoreObject was found so far use the one found in Arguments
                    if (target == null)
                    {
                        // The Device argument lets callers stop a runtime without a selection; if
                        // it is missing or not a core object, nothing is stopped but OK is still
                        // returned.
                        target = command.Arguments["Device"] as ICoreObject;
                    }
                    if (target != null)
                    {
                        StopRuntime(target);
                    }
                    return new CommandResult(CommandReturnCodes.OK);
                case "Application.StartDeviceSimulation":
                case "Hmi.Simulate":
                    bool isSimulationTypeSetFromArguments = false;
                    if (command.Arguments != null)
                    {
                        // Only the exact upper-case values TAG and SCRIPT select those modes; any
                        // other value, a missing value or null Arguments falls through to
                        // standalone simulation.
                        switch ((String)command.Arguments["Simulation"])
                        {
                            case "TAG":
                                StartAction(StartActions.SimulationTag, target);
                                isSimulationTypeSetFromArguments = true;
                                break;

                            case "SCRIPT":
                                StartAction(StartActions.SimulationScript, target);
                                isSimulationTypeSetFromArguments = true;
                                break;
                        }
                    }
                    if (!isSimulationTypeSetFromArguments)
                    {
                        StartAction(StartActions.SimulationStandalone, target);
                    }
                    return new CommandResult(CommandReturnCodes.OK);
                case "Hmi.BackTransfer":
                case "Hmi.Backup":
                case "Hmi.Restore":
                case "Hmi.Licence":
                case "Hmi.Options":
                case "Hmi.OSUpdate":
                case "Hmi.BootLoaderUpdate":
                    // A maintenance command needs a target and a MAINTENANCE argument naming the
                    // action (BACKUP, RESTORE and so on). Without either, the switch breaks and
                    // FAIL is returned.
                    if (target != null && command.Arguments["MAINTENANCE"] != null)
                    {
                        // StartDeviceMaintenance returns true both when the dialog was shown and
                        // when the missing tool message was shown, so this path answers OK in both
                        // cases.
                        if (StartDeviceMaintenance(target, (String)command.Arguments["MAINTENANCE"]))
                            return new CommandResult(CommandReturnCodes.OK);
                    }
                    break;
                default:
                    // Unlisted command IDs return COULD_NOT_HANDLE_COMMAND, unlike the FAIL
                    // returned below for maintenance commands that lack their inputs.
                    return new CommandResult(CommandReturnCodes.COULD_NOT_HANDLE_COMMAND);
            }
            return new CommandResult(CommandReturnCodes.FAIL);
        }
        /// <summary>
        /// creates a macro for the PlugInType analyser to be able to store the command-information
        ///            for the automation process
        /// </summary>
        /// <param name="command">command containing all relevant information for the macro-creation</param>
        /// <returns>macro as a string</returns>
        public string CreateMacro(ICommand command)
        {
            // No macro text is produced for any command.
            return null;
        }
        /// <summary>
        /// gets the undo behavior for the commands
        /// </summary>
        /// <param name="command">the concrete command object</param>
        /// <returns>the describing undo behavior</returns>
        public TargetUndoBehavior GetUndoBehavior(ICommand command)
        {
            // Every command of this target reports the same undo behavior, whatever its ID.
            return TargetUndoBehavior.Undoable;
        }
        /// <summary>
        /// gets the description of a command, e.g. External or Internal menu command description
        /// </summary>
        /// <param name="command">contextual command</param>
        /// <param name="simpleDescription">returning simple, e.g. menu item, description</param>
        /// <param name="detailedDescription">returning detailed, e.g. status bar, description</param>
        /// <param name="tooltipText">returning tooltip</param>
        public void GetDescription(ICommand command,
            out MultiLanguageString simpleDescription,
            out MultiLanguageString detailedDescription,
            out MultiLanguageString tooltipText)
        {
            // All three descriptions are null, so nothing is supplied by this target for menu
            // text, status bar or tooltip.
            simpleDescription = null;
            detailedDescription = null;
            tooltipText = null;
        }
        // Internal ResourceManager object
        private ResourceManager ResourceManager { get; set; }

        #region Properties

        // async compile
        private IAsyncCompile AsyncCompile
        {
            get { return m_AsyncCompile; }

            set
            {
                m_AsyncCompile = value;
            }
        }
        #endregion Properties

        /// <summary>
        /// Looks up the simulator object for the device's runtime compiler family and starts
        /// runtime on it, registering with the shared store. A device without a loader throws
        /// ArgumentException; the toolbar is refreshed afterward even when no device was found.
        /// </summary>
        private void StartRuntime(ICoreObject target)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            IHmiDevice hmiDevice = DownloadUtils.GetCurrentDevice(target);
            if (hmiDevice != null)
            {
                IHmiSimulate loader =
                    RuntimeCompilerFamilyDataFactory.Singleton.GetRuntimeCompilerFamilyData(hmiDevice.RuntimeCompilerFamily).GetSimulator(hmiDevice, WorkingContext);
                if (loader == null)
                {
                    throw new ArgumentException("NO LOADER for " +
                       hmiDevice.DisplayNameLocalized);
                }
                loader.StartRuntime(SimulationAndRuntimeStore);
            }
            ApplicationBlock appBlock = new ApplicationBlock(WorkingContext);
            appBlock.UpdateToolbar();
        }

        /// <summary>
        /// Mirrors StartRuntime for stopping: the same store is passed so the stopped entry can be
        /// handled there. target is never null here because Execute checks it first.
        /// </summary>
        private void StopRuntime(ICoreObject target)
        {
            IHmiDevice hmiDevice = DownloadUtils.GetCurrentDevice(target);
            if (hmiDevice != null)
            {
                IHmiSimulate loader =
                    RuntimeCompilerFamilyDataFactory.Singleton.GetRuntimeCompilerFamilyData(hmiDevice.RuntimeCompilerFamily)
                    .GetSimulator(hmiDevice, WorkingContext);
                if (loader == null)
                {
                    throw new ArgumentException("NO LOADER for " +
                        hmiDevice.DisplayNameLocalized);
                }
                loader.StopSimulationOrRuntime(SimulationAndRuntimeStore);
            }
            ApplicationBlock appBlock = new ApplicationBlock(WorkingContext);
            appBlock.UpdateToolbar();
        }

        /// <summary>
        /// Starts the requested simulation type, passing the screen found by IdentifySelectedScreen
        /// (null when the selection is not a screen view). A missing simulator is skipped silently,
        /// unlike StartRuntime.
        /// </summary>
        private void StartSimulation(ICoreObject target,
            SimulationType type)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            ICoreObject screen = IdentifySelectedScreen(target);
            IHmiDevice hmiDevice = DownloadUtils.GetCurrentDevice(target);
            if (hmiDevice != null)
            {
                IHmiSimulate simulator = RuntimeCompilerFamilyDataFactory.Singleton.GetRuntimeCompilerFamilyData(hmiDevice.RuntimeCompilerFamily).GetSimulator(hmiDevice, WorkingContext);
                if (simulator != null)
                {
                    simulator.StartSimulation(type, screen, SimulationAndRuntimeStore);
                }
            }
            ApplicationBlock appBlock = new ApplicationBlock(WorkingContext);
            appBlock.UpdateToolbar();
        }

        /// <summary>
        /// Returns the screen to open in simulation: the target itself when it is HmiScreenData
        /// with subtype ScreenView, otherwise its parent when the parent has subtype ScreenView and
        /// is HmiScreenData. Anything else gives null.
        /// </summary>
        private ICoreObject IdentifySelectedScreen(ICoreObject target)
        {
            ICoreObject retVal = null;
            if (target.IsTypeOf(typeof(HmiScreenData)))
            {
                ICoreAttributes screenAttrib = target.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes;
                if (screenAttrib != null)
                {
                    if (screenAttrib.Subtype.Equals("ScreenView", StringComparison.InvariantCultureIgnoreCase))
                    {
                        retVal = target;
                    }
                }
            }
            else
            {
                ICoreObject selectedParent = target.GetParent();
                ICoreAttributes selectedParentAttrib = selectedParent.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes;
                if (selectedParentAttrib != null)
                {
                    if (selectedParentAttrib.Subtype.Equals("ScreenView", StringComparison.InvariantCultureIgnoreCase))
                    {
                        retVal = selectedParent.IsTypeOf(typeof(HmiScreenData)) ? selectedParent : null;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Remembers the action and object in fields for CompileFinishedCallback. HmiILRt devices
        /// skip compiling: only standalone simulation is started at once, and other actions do
        /// nothing for them. Other devices compile first and start in the callback. A null object
        /// does nothing.
        /// </summary>
        private void StartAction(StartActions startAction, ICoreObject coreObject)
        {
            if (coreObject != null)
            {
                m_CurrentStartAction = startAction;
                m_currentObject = coreObject;
                if (IsILDevice(coreObject))
                {
                    if (m_CurrentStartAction == StartActions.SimulationStandalone)
                    {
                        StartSimulation(m_currentObject, SimulationType.SimulationStandalone);
                    }
                }
                else
                {
                    if (AsyncCompile == null)
                    {
                        // The compile broker is loaded without creation (false) and cached; when
                        // the HMI working context has none, the device's PE working context is
                        // tried next.
                        AsyncCompile = WorkingContext.DlcManager.Load("Siemens.Welrator.Hmi.Es2rt.Frame.Broker.Es2rtBrokerDlc", false) as IAsyncCompile;
                        if (AsyncCompile == null)
                        {
                           // Use PE EsrtBroker Dlc if the HMI broker dlc cannot be loaded
                            IWorkingContext peWorkingContext = DownloadUtils.GetCurrentDevice(coreObject).Context.PeWorkingContext;
                            if (peWorkingContext != null)
                            {
                                AsyncCompile = peWorkingContext.DlcManager.Load("Siemens.Welrator.Hmi.Es2rt.Frame.Broker.Es2rtBrokerDlc", false) as IAsyncCompile;
                            }
                        }
                    }
                    // If no compile service could be found, HandleAsyncCompile does nothing and
                    // the action is never started.
                    HandleAsyncCompile(startAction, coreObject);
                }
            }
        }

        /// <summary>
        /// Subscribes to CompileFinished before running Application.Compile so the completion event
        /// is not missed. The compile covers the software group of the object and passes the
        /// reason: START_RUNTIME for runtime, SIMULATION for all three simulation kinds.
        /// </summary>
        private void HandleAsyncCompile(StartActions startAction, ICoreObject coreObject)
        {
            if (AsyncCompile != null)
            {
                // A handler is added for each call; CompileFinishedCallback removes one each time
                // it runs.
                AsyncCompile.CompileFinished += CompileFinishedCallback;
                ICommandProcessor commandProcessor = WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;
                if (commandProcessor != null)
                {
                    List<object> args = new List<object>(1);
                    args.Add(coreObject);
                    ICommand commandCompile = commandProcessor.CreateCommand("Application.Compile", args);
                    NameObjectCollection CompileArguments = new NameObjectCollection();
                    CompileArguments.Add("CompileGroups", "SW");
                    switch (startAction)
                    {
                        case StartActions.Runtime:
                            CompileArguments.Add("HmiDownload_Reason4Compile", "START_RUNTIME");
                            break;
                        case StartActions.SimulationStandalone:
                        case StartActions.SimulationTag:
                        case StartActions.SimulationScript:
                            CompileArguments.Add("HmiDownload_Reason4Compile", "SIMULATION");
                            break;
                    }
                    commandCompile.Arguments = CompileArguments;
                    commandProcessor.Execute(commandCompile);
                }
            }
        }

        /// <summary>
        /// Runs once per compile started by HandleAsyncCompile: unsubscribes first, then, for a
        /// result of AllOK or WarningsOccurred, starts the action stored in m_CurrentStartAction on
        /// m_currentObject. Errors start nothing. A second StartAction before this event overwrites
        /// both fields, so the last request wins.
        /// </summary>
        private void CompileFinishedCallback(object sender, BlCompileEventArgs e)
        {
            if (AsyncCompile != null)
            {
                AsyncCompile.CompileFinished -= CompileFinishedCallback;
            }
            if ((e.CompileReturnValue == CompileReturnValue.AllOK)
                || (e.CompileReturnValue == CompileReturnValue.WarningsOccurred))
            {
                switch (m_CurrentStartAction)
                {
                    case StartActions.Runtime:
                        StartRuntime(m_currentObject);
                        break;
                    case StartActions.SimulationStandalone:
                        StartSimulation(m_currentObject, SimulationType.SimulationStandalone);
                        break;
                    case StartActions.SimulationTag:
                        StartSimulation(m_currentObject, SimulationType.SimulationTag);
                        break;
                    case StartActions.SimulationScript:
                        StartSimulation(m_currentObject, SimulationType.SimulationScript);
                        break;
                }
            }
        }

        /// <summary>
        /// With the maintenance tool installed, runs the connect dialog and the action; otherwise
        /// shows a modal message naming the maintenance type. Both paths return true.
        /// </summary>
        private bool StartDeviceMaintenance(ICoreObject coreObject, String maintenanceType)
        {
            bool status = false;
            if (DownloadUtils.IsProSaveInstalled())
            {
                ShowTargetConnectionDialogue(coreObject, maintenanceType);
                status = true;
            }
            else
            {
                MessageCellParameters messagePar = new MessageCellParameters(null, string.Empty, false, new object[] { maintenanceType });
                ShowMessage("HmiDeviceMaintenance", "PROSAVE_NOT_INSTALLED", DisplayStrategy.ShowModal, messagePar);
                status = true;
            }
            return status;
        }

        /// <summary>
        /// The connect dialog returns open connections keyed by target. Their node is copied into
        /// the ProSave parameter first; every connection is disconnected and disposed once the
        /// maintenance ran.
        /// </summary>
        private void ShowTargetConnectionDialogue(ICoreObject coreObject, String maintenanceType)
        {
            // Dictionary containing the target and the connection parameters
            Dictionary<ICoreObject, IConnection> dictFromTarget2Connection = null;
            // Get the corresponding HmiApplicationData
            ICoreObject hmiAppData = DownloadUtils.GetCoreObjectThatIsHmiApplicationData(coreObject);
            if (hmiAppData != null)
            {
                dictFromTarget2Connection = StartCommandConnectTargetsDialog(maintenanceType, hmiAppData);
                ProSaveParameter parameter = null;
                if (dictFromTarget2Connection != null
                    && dictFromTarget2Connection.ContainsKey(hmiAppData))
                {
                    // The connection's node becomes part of the maintenance parameter; without an
                    // entry for this application data, parameter stays null and no action is run.
                    parameter = new ProSaveParameter(dictFromTarget2Connection[hmiAppData].Node, hmiAppData);
                }

                IHmiDevice device = DownloadUtils.GetCurrentDevice(coreObject);
                // For HmiILRt families a second parameter built from the whole connection supplies
                // its Connection object to the parameter built from the node.
                if (device.RuntimeCompilerFamily.StartsWith("HmiILRt")
                    && parameter != null)
                {
                    ProSaveParameter ilParameter = new ProSaveParameter(dictFromTarget2Connection[hmiAppData]);
                    parameter.Connection = ilParameter.Connection;
                }
                if (parameter != null)
                {
                    // The maintenance object comes from the device's runtime compiler family data
                    // and gets the parameter that carries the chosen connection.
                    IHmiDeviceMaintenance maint =
                            RuntimeCompilerFamilyDataFactory.Singleton.GetRuntimeCompilerFamilyData(device.RuntimeCompilerFamily)
                                .GetDeviceMaintenance(device, WorkingContext, parameter);
                    DoMaintenanceAction(maintenanceType, maint, device);
                }
                if (dictFromTarget2Connection != null)
                {
                    // Every connection the dialog returned is disconnected and disposed after the
                    // action has run, including when no action was started.
                    foreach (IConnection connection in dictFromTarget2Connection.Values)
                    {
                        connection.Disconnect();
                        connection.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Temporarily replaces the feedback context's title with the resource identified by
        /// resourceId, logs the message and then puts the previous title back, so other users of
        /// the shared default context keep their title.
        /// </summary>
        private void ShowMessage(String resourceId, String messageId, DisplayStrategy displayStrategy, MessageCellParameters msgCellParameters)
        {
            IFeedbackService feedbackService = WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService", true) as IFeedbackService;
            if (feedbackService != null)
            {
                MultiLanguageString backupMessage = feedbackService.DefaultContext.TitleMultiLanguageString;
                feedbackService.DefaultContext.TitleMultiLanguageString = new MultiLanguageString(resourceId, typeof(DownloadService));
                feedbackService.DefaultContext.Log("HmiDownloadFeedback", messageId, displayStrategy, msgCellParameters);
                feedbackService.DefaultContext.TitleMultiLanguageString = backupMessage;
            }
        }

        /// <summary>
        /// Opens the connect-targets dialog for the one application data object with the title,
        /// button text and connection type chosen for the maintenance type. Returns the dialog's
        /// target-to-connection map when it returns OK and a value of that type; otherwise null.
        /// </summary>
        private Dictionary<ICoreObject, IConnection> StartCommandConnectTargetsDialog(String maintenanceType, ICoreObject hmiAppData)
        {
            Dictionary<ICoreObject, IConnection> dict = null;
            // A single-element list, because the dialog command and
            // GetConnectionTypeListForTargetList both work on target lists.
            List<ICoreObject> coreObjects = new List<ICoreObject>(new ICoreObject[] { hmiAppData });
            Dictionary<ICoreObject, string> dictConnectionTypes =
                GetConnectionTypeListForTargetList(coreObjects, maintenanceType);
            string dlgTitle = GetDialogTitle(maintenanceType);
            string dlgButtonTitle = GetDialogButtonText(maintenanceType);
            NameObjectCollection args = new NameObjectCollection();
            args.Add("DialogTitle", dlgTitle);
            args.Add("ButtonTitle", dlgButtonTitle);
            args.Add("TargetConnectionTypes", dictConnectionTypes);
            ////new command arguments
            args.Add("GoOnlineDialog", "Show");
            args.Add("UseExtendedDownloadDialog", true);
            ICommandProcessor commandProcessor = WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;
            if (commandProcessor != null)
            {
                ICommand command = commandProcessor.CreateCommand("Application.ConnectTargetsDialog", coreObjects, args);
                ICommand executedCommand = commandProcessor.Execute(command);
                if (executedCommand.CommandResult.ReturnCode == CommandReturnCodes.OK)
                {
                    if (executedCommand.CommandResult.ReturnValue != null)
                    {
                        dict = executedCommand.CommandResult.ReturnValue as Dictionary<ICoreObject, IConnection>;
                    }
                }
            }
            return dict;
        }

        /// <summary>
        /// Maps the MAINTENANCE argument to the call on the maintenance object. Backup passes the
        /// device's full name, restore passes null, and an unknown type does nothing.
        /// </summary>
        private void DoMaintenanceAction(String maintenanceType, IHmiDeviceMaintenance maint, IHmiDevice device)
        {
            switch (maintenanceType)
            {
                case "BACKTRANSFER":
                    maint.BackTransfer();
                    break;
                case "BACKUP":
                    maint.Backup(null, device.FullName);
                    break;
                case "RESTORE":
                    maint.Restore(null);
                    break;
                case "LICENCE":
                    StartAuthorizeOrLicense(maint, device);
                    break;
                case "OPTIONS":
                    maint.Options();
                    break;
                case "OSUPDATE":
                    maint.OSUpdate();
                    break;
                case "BOOTLOADERUPDATE":
                    maint.BootLoaderUpdate();
                    break;
            }
        }

        /// <summary>
        /// Authorize is preferred when the device lists it as a capability, matching how
        /// SupportsProSaveFeatureFromCommandId enables the Licence entry; otherwise License is
        /// used.
        /// </summary>
        private void StartAuthorizeOrLicense(IHmiDeviceMaintenance maint, IHmiDevice device)
        {
            if (SupportsProSaveFeature(device.CoreObject, "Authorize"))
            {
                maint.Authorize();
            }
            else
            {
                maint.License();
            }
        }

        /// <summary>
        /// Looks up the localized connect dialog button text for a maintenance type; types without
        /// a text, including BACKTRANSFER, throw ArgumentException.
        /// </summary>
        private String GetDialogButtonText(String maintenanceType)
        {
            switch (maintenanceType)
            {
                case "BACKUP":
                    return ResourceManager.GetString("Dialog_Button_Backup");
                case "RESTORE":
                    return ResourceManager.GetString("Dialog_Button_Restore");
                case "LICENCE":
                    return ResourceManager.GetString("Dialog_Button_License");
                case "OPTIONS":
                    return ResourceManager.GetString("Dialog_Button_Options");
                case "OSUPDATE":
                    return ResourceManager.GetString("Dialog_Button_OsUpdate");
                case "BOOTLOADERUPDATE":
                    return ResourceManager.GetString("Dialog_Button_ResetToFactorySettings");
                default:
                    throw new ArgumentException("unknown maintenance type", "maintenanceType");
            }
        }

        /// <summary>
        /// Looks up the localized connect dialog title; BOOTLOADERUPDATE uses a menu action
        /// resource, and unlisted types throw ArgumentException.
        /// </summary>
        private String GetDialogTitle(String maintenanceType)
        {
            switch (maintenanceType)
            {
                case "BACKUP":
                    return ResourceManager.GetString("Dialog_Titel_Backup");
                case "RESTORE":
                    return ResourceManager.GetString("Dialog_Titel_Restore");
                case "LICENCE":
                    return ResourceManager.GetString("Dialog_Titel_License");
                case "OPTIONS":
                    return ResourceManager.GetString("Dialog_Titel_Options");
                case "OSUPDATE":
                    return ResourceManager.GetString("Dialog_Titel_OsUpdate");
                case "BOOTLOADERUPDATE":
                    return ResourceManager.GetString("MENU_ACTION_BOOTLOADERUPDATE");
                default:
                    throw new ArgumentException("unknown maintenance type", "maintenanceType");
            }
        }
        /// <summary>
        /// Builds the connection type the connect dialog offers for each target: boot loader update
        /// reads Transfer_ResetToFactoryConnectionID and every other type reads
        /// Transfer_GeneralProSaveConnectionID, each with a fixed default when the property is
        /// null.
        /// </summary>
        private Dictionary<ICoreObject, string> GetConnectionTypeListForTargetList(List<ICoreObject> targets, String maintenanceType)
        {
            Dictionary<ICoreObject, string> dict = new Dictionary<ICoreObject, string>();
            foreach (ICoreObject target in targets)
            {
                String dlgConnectionType = null;
                // Query the device connection type and use it instead of the default prosave dialog
                if (maintenanceType == "BOOTLOADERUPDATE")
                {
                    dlgConnectionType = (String)DlcCommon.GetPropertyValue(target, "Transfer_ResetToFactoryConnectionID");
                    if (dlgConnectionType == null)
                    {
                        dlgConnectionType = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiBootloaderClassic";
                    }
                }
                else
                {
                    dlgConnectionType = (String)DlcCommon.GetPropertyValue(target, "Transfer_GeneralProSaveConnectionID");
                    if (dlgConnectionType == null)
                    {
                        dlgConnectionType = "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiProSaveClassic";
                    }
                }
                dict.Add(target, dlgConnectionType);
            }
            return dict;
        }

        /// <summary>
        /// Checks whether the device's Transfer_ProSaveCaps property, a semicolon separated list,
        /// contains the feature, ignoring case. For example with "Backup;Restore;License",
        /// "restore" gives true and "Authorize" false; a missing or empty property gives false.
        /// </summary>
        private bool SupportsProSaveFeature(ICoreObject coreObject, String feature)
        {
            if (coreObject == null)
            {
                throw new ArgumentNullException("coreObject", "coreObject cannot be null!");
            }
            if (String.IsNullOrEmpty(feature))
            {
                throw new ArgumentNullException("feature", "feature cannot be null or empty string!");
            }
            String caps = DlcCommon.GetPropertyValue(coreObject, "Transfer_ProSaveCaps") as String;
            if (!String.IsNullOrEmpty(caps))
            {
                String[] featureList = caps.Split(';');
                foreach (String s in featureList)
                {
                    if (feature.Equals(s, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private IReleaseManagementService GetReleaseManagementService()
        {
            return DownloadUtils.GetReleaseManagementService();
        }

        /// <summary>
        /// Private constructor; the resource manager set here must exist before dialog titles and
        /// button texts are looked up.
        /// </summary>
        private MaintenanceService()
        {
            ResourceManager = new ResourceManager(typeof(DownloadService));
        }
        /// <summary>
        /// Created on first use by a runtime or simulation start or stop;
        /// CheckRunningSimulationsOrRuntimes reads the field directly, so before that there is
        /// nothing to check.
        /// </summary>
        private HmiDeviceSimulationAndRuntimeStore SimulationAndRuntimeStore
        {
            get
            {
                if (m_simulationAndRuntimeStore == null)
                {
                    m_simulationAndRuntimeStore = new HmiDeviceSimulationAndRuntimeStore();
                }
                return m_simulationAndRuntimeStore;
            }
        }

        private PreDetachResults OnCanUnload()
        {
            if (!CheckRunningSimulationsOrRuntimes())
            {
                return PreDetachResults.Esrt_Standby;
            }
            return PreDetachResults.Ok;
        }

        /// <summary>
        /// Returns true when nothing needs stopping: no store yet, no running entry, or the user
        /// agreed and every running entry was stopped and deregistered. Returns false when the user
        /// declined, which cancels archiving or unloading.
        /// </summary>
        private bool CheckRunningSimulationsOrRuntimes()
        {
            if (m_simulationAndRuntimeStore == null)
            {
                return true;
            }
            IList<KeyValuePair<string, IHmiStopSimulationOrRuntime>> runningSimulationsOrRuntimes =
                GetRunningSimulationsAndRuntimes(m_simulationAndRuntimeStore);
            if (runningSimulationsOrRuntimes.Count == 0)
            {
                return true;
            }
            bool result = false;
            if (AskUserStopRunningSimulationsAndRuntimes())
            {
                foreach (KeyValuePair<string, IHmiStopSimulationOrRuntime> keyAndStopper in runningSimulationsOrRuntimes)
                {
                    keyAndStopper.Value.Stop();
                    m_simulationAndRuntimeStore.Deregister(keyAndStopper.Key);
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Collects entries whose IsRunning is true and removes entries that have stopped from the
        /// store, so only live entries remain afterward.
        /// </summary>
        private IList<KeyValuePair<string, IHmiStopSimulationOrRuntime>> GetRunningSimulationsAndRuntimes(HmiDeviceSimulationAndRuntimeStore simulationOrRuntimeStore)
        {
            IList<KeyValuePair<string, IHmiStopSimulationOrRuntime>> runningSimulationsOrRuntimes =
                new List<KeyValuePair<string, IHmiStopSimulationOrRuntime>>();
            foreach (KeyValuePair<string, IHmiStopSimulationOrRuntime> deviceNameAndSimulationOrRuntime in simulationOrRuntimeStore.GetRegisteredComponents())
            {
                if (deviceNameAndSimulationOrRuntime.Value.IsRunning())
                {
                    runningSimulationsOrRuntimes.Add(deviceNameAndSimulationOrRuntime);
                }
                else
                {
                    simulationOrRuntimeStore.Deregister(deviceNameAndSimulationOrRuntime.Key);
                }
            }
            return runningSimulationsOrRuntimes;
        }

        /// <summary>
        /// Shows a confirmation through the feedback service and returns true only for a Yes
        /// answer.
        /// </summary>
        private bool AskUserStopRunningSimulationsAndRuntimes()
        {
            return (WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService", true) as IFeedbackService)
                .DefaultContext.Log("HmiDownloadFeedback", "SIMULATION_RUNS_ACTUALLY_ASK_TO_CLOSE",
                DisplayStrategy.Confirm, null).ConfirmationResult == FeedbackService.ConfirmationResult.Yes;
        }
        #region Private Types
        /// <summary>
        /// Start request waiting for compilation to finish; None is the value before any request.
        /// </summary>
        private enum StartActions
        {
            None,
            Runtime,
            SimulationStandalone,
            SimulationTag,
            SimulationScript
        }
        #endregion Private Types
        #region Fields
        private IWorkingContext m_WorkingContext = null;
        /// <summary>
        /// Object to start once compiling ends; written by StartAction, read by
        /// CompileFinishedCallback.
        /// </summary>
        private ICoreObject m_currentObject = null;
        private IAsyncCompile m_AsyncCompile = null;
        /// <summary>
        /// Action paired with m_currentObject; both are overwritten on each StartAction call.
        /// </summary>
        private StartActions m_CurrentStartAction = StartActions.None;
        private HmiDeviceSimulationAndRuntimeStore m_simulationAndRuntimeStore = null;
        /// <summary>
        /// Kept from PostAttach so that PreDetach can unsubscribe from the same context handler.
        /// </summary>
        private IProjectManager theProjectManager = null;
        #endregion Fields
    }
}
