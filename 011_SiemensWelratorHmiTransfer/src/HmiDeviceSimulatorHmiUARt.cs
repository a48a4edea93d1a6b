using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Automation.Frame;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Device.ProgressDialog;
using Siemens.Welrator.Hmi.Device.TransferStore;
using Siemens.Welrator.Hmi.DevicesSchemaItf.Base;
using Siemens.Welrator.Hmi.Es2rt.Frame.DownloadSupport;
using Siemens.Welrator.Hmi.Transfer.ProcessRunner;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Welrator.Hmi.Transfer.Utils;
using Siemens.Welrator.Hmi.Transfer.Wrapper;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.OperationScheme;
using System;
using System.Collections.Generic;
using Siemens.Welrator.Hmi.Transfer.Resources;
namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Simulator for a HMI  UA Runtime device.
    /// </summary>
    internal partial class HmiDeviceSimulatorHmiUARt : HmiDeviceSimulatorBase
    {
        #region private memebers

        /// <summary>
        /// The simulator counts as installed only when this subkey yields a non-empty string.
        /// </summary>
        private const String s_RuntimeProgID = "SOFTWARE\\Siemens\\Automation\\_InstalledSW\\WinCCUA\\EditionMain";
        private readonly IHmiDeviceSimulationDownloadService hmiDeviceSimulatorDownloadService;
        #endregion private members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="HmiDeviceSimulatorHmiUARt"/> class.
        /// </summary>
        /// <param name="device">The device to be simulated.</param>
        /// <param name="workingContext">The working context.</param>
        /// <param name="hmiDeviceSimulatorDownloadService">Object of HmiDeviceSimulatorDownloadService</param>
        public HmiDeviceSimulatorHmiUARt(IHmiDevice device, IWorkingContext workingContext, IHmiDeviceSimulationDownloadService hmiDeviceSimulatorDownloadService)
            : base(device, workingContext)
        {
            // The download service is required because both simulation paths call it.
            if (hmiDeviceSimulatorDownloadService == null)
            {
                throw new ArgumentNullException("hmiDeviceSimulatorDownloadService");
            }
            this.hmiDeviceSimulatorDownloadService = hmiDeviceSimulatorDownloadService;
        }
        #endregion Constructor

        #region Static Methods

        /// <summary>
        /// Checks whether the Runtime Simulator is installed or not 
        /// </summary>
        /// <value>true if installed otherwise false</value>
        public static bool RuntimeSimulatorInstalled
        {
            get
            {
                // Get the registry key if exists
                string registyKey = Convert.ToString(RegistryWrapper.GetSubKey(s_RuntimeProgID));
                // Convert.ToString turns a null lookup into an empty string, so a missing key
                // reports false instead of throwing.
                if (string.IsNullOrEmpty(registyKey))
                {
                    //Indicates key not found
                    return false;
                }

                // Indicates Runtime ia installed
                return true;
            }
        }


        /// <summary>
        /// Gets the project type of runtime currently running
        /// </summary>
        /// <returns>True or false.</returns>
        public static bool GetRuntimeProjectType()
        {
            // A new runtime service is created on every call. Only a running single-station
            // project yields true, comparing the string forms of the project type.
            IHmiScsRuntimeService hmiRuntimeService = new HmiScsUARuntimeServiceForSimulation();
            string runtimeProjectType = Convert.ToString(hmiRuntimeService.GetRunningProjectType());

            if (string.Equals(runtimeProjectType, Convert.ToString(ProjectTypes.SingleStationProject)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks whether the service is started or not
        /// </summary>
        /// <param name="projectId">ProjectID</param>
        /// <returns>true if running otherwise false</returns>
        public static bool IsSimulationProject(string projectId)
        {
            // A new runtime service is created on every call, and the answer comes from it as is.
            IHmiScsRuntimeService hmiRuntimeService = new HmiScsUARuntimeServiceForSimulation();
            return hmiRuntimeService.IsSimulationProjectRunning(projectId);
        }
        #endregion Static Methods

        #region Overridden Method from Base class

        /// <summary>
        /// Stops and closes this HMI internal device runtime.
        /// </summary>
        public override void StopSimulationOrRuntime(HmiDeviceSimulationAndRuntimeStore store)
        {
            string args = string.Empty;
            IHmiScsRuntimeService hmiRuntimeService = new HmiScsUARuntimeServiceForSimulation();
            // The stop is requested with no arguments.
            if (hmiRuntimeService.StopRuntime(args))
            {
                // The connection address is cleaned up only after a successful stop. A failed stop
                // leaves it in place.
                IHmiDownloadUtils downloadUtils = new HmiDownloadUtils();
                downloadUtils.CleanUpConnectionAddress(this.Device);

                // Raise success
                this.DisplayMessage("ScsRuntimeStoppedInfoText", MessageOutputLevels.Low);
            }
            else
            {// Raise failed message
                this.DisplayMessage("ScsRuntimeStopFailedErrorText", MessageOutputLevels.Error);
            }
        }

        /// <summary>
        /// Create message which will be displayed in the output window.
        /// </summary>
        /// <param name="resourceId">Message resourceId.</param>
        /// <param name="outputLevel">Message Output level.</param>
        /// <param name="parObjects">Parameters to load resource.</param>
        internal void DisplayMessage(string resourceId, MessageOutputLevels outputLevel, params object[] parObjects)
        {
            // A null resource id produces no output and no log entry.
            if (resourceId != null)
            {
                // The text is looked up in the resources of DownloadService. The same text goes to
                // the output window and the log.
                MultiLanguageString displayMessage = new MultiLanguageString(resourceId, typeof(DownloadService), parObjects);
                this.Device.Context.ErrorService.AddMessage(this, 0, outputLevel, displayMessage);

                // Log all transfer messages to the temp folder
                DownloadUtils.WriteLog(displayMessage.ToString());
            }
        }

        /// <summary>
        /// Starts and launches the specified HMI device simulation
        /// by calling the downloader interface of the hmi device.
        /// </summary>
        /// <param name="type">Simulation type. TRUE for full simulation other wise FALSE</param>
        /// <param name="selectedScreen"> Selected screen</param>
        protected override void Simulate(SimulationType type, ICoreObject selectedScreen, HmiDeviceSimulationAndRuntimeStore store)
        {
            bool enableLoadPreview = this.GetLoadPreviewSettings();
            // The simulation always targets the local machine through the loopback address.
            string target = "127.0.0.1";
            ICoreObject selectedExpoerer = DownloadUtils.GetSelectedObject(WorkingContext);

            // With nothing selected, the device's parent object is used instead.
            if (selectedExpoerer == null)
            {
                selectedExpoerer = this.Device.Parent.CoreObject;
            }


            if (enableLoadPreview) // Invoke the simulation using Simulation WIzards
            {
                // If no object is found at all, the preview path starts nothing and reports
                // nothing.
                if (selectedExpoerer != null) // Runtime simulation invocation for PC projects is always from the explorer
                {
                    var coreObjects = new List<ICoreObject>(new ICoreObject[] { selectedExpoerer }); // HW project and SW project

                    // Load the loadgroup settings
                    NameObjectCollection loadGroupSettings = new NameObjectCollection();
                    // Both hardware and software load groups are sent as one single-station
                    // project.
                    loadGroupSettings.Add("LoadGroups",
                    "HW,SW");
                    loadGroupSettings.Add("ProjectType", Convert.ToString(ProjectTypes.SingleStationProject));


                    // Load the simulation code
                    this.hmiDeviceSimulatorDownloadService.StartSimulation(coreObjects, loadGroupSettings, target);
                }
            }
            else // UI less simulation is invoked. 
            {
                // The UI-less path passes the object even when it is null.
                this.hmiDeviceSimulatorDownloadService.StartUILessSimulation(selectedExpoerer, target);
            }
        }
        /// <summary>
        /// Get setting of show Load preview
        /// </summary>
        /// <returns>Result of Show Load preview.</returns>
        private bool GetLoadPreviewSettings()
        {
            bool showLoadPreview = false;
            // If the settings service cannot be loaded, the load preview is treated as off.
            ISettingsService settingsService = this.WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.SettingsService") as ISettingsService;
            if (settingsService != null)
            {
                showLoadPreview = settingsService.GetValue<bool>("Siemens/Welrator/Hmi/Transfer/ShowLoadPreview");
            }
            return showLoadPreview;
        }
        #endregion Overridden Method from Base class
    }
}
