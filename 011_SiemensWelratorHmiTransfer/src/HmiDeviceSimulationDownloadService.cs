/*
 * Starts a simulation for an HMI device by driving a download, either headless through the load
 * command adapter or as a regular download command through the command processor. Both entry
 * points first set the device's connection address through the download utilities. The headless
 * path runs prepare and then download, and after each step resolves load handicaps by choosing a
 * fixed option on each selection setting. An error setting brings the compile view or the general
 * feedback window forward. User and load exceptions end in a cancel of the adapter instead of
 * propagating.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Siemens.Automation.FrameApplication.TaskCards;
using Siemens.Automation.OnlineHelp;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.ModeServices;
using Siemens.Welrator.Hmi.Utah.ModeBase;
using Siemens.Welrator.Hmi.TagServices;
using Siemens.Welrator.Hmi.Transfer.Wrapper;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.DomainServices;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.Prtv2;
using Siemens.Automation.Prtv2.OamAccess;
using Siemens.Automation.ObjectFrame.Workbench.TaskCards;
using Siemens.Welrator.Hmi.Transfer.DownloadTracing;
using Siemens.Automation.ObjectFrame.Data;
using Siemens.Automation.ObjectFrame.Storage;
using Siemens.Welrator.Hmi.Framework.TaskDialog.Win32;
using Siemens.Automation.PackagingManagementOps;
using Siemens.Welrator.Hmi.Common.Utils.Win32;
using Siemens.Welrator.Hmi.Transfer.Unconfigured.HmiWorkingContext;
using Siemens.Automation.ObjectFrame.Workbench;
using Siemens.Welrator.Hmi.Transfer.Unconfigured;
using Siemens.Welrator.Hmi.Transfer.Wrapper.BackditchWrappers;
using System.Windows.Forms;
using Microsoft.Win32;

using Siemens.Automation.FrameApplication;
using Siemens.Automation.FrameApplication.ToolWindowAccessibility;
using Siemens.Welrator.Hmi.Transfer.Prosave;

namespace Siemens.Welrator.Hmi.Transfer
{
    internal class HmiDeviceSimulationDownloadService : IHmiDeviceSimulationDownloadService
    {
        /// <summary>
        /// Both fields are set only by the constructor. The working context supplies every service
        /// this class loads, and the device receives the connection address.
        /// </summary>
        IWorkingContext workingContext = null;
        IHmiDevice hmiDevice = null;

        public HmiDeviceSimulationDownloadService(IWorkingContext workingContext, IHmiDevice hmiDevice)
        {
            this.workingContext = workingContext;
            this.hmiDevice = hmiDevice;
        }

        /// <summary>
        /// The connection address is set before the null check, so it changes even when no object
        /// is given. If the load adapter cannot be loaded, nothing more happens after that.
        /// </summary>
        public void StartUILessSimulation(ICoreObject coreObject, string connectionIpAddress)
        {
            IHmiDownloadUtils utils = new HmiDownloadUtils();
            utils.SetConnectionAddress(connectionIpAddress, this.hmiDevice, true);

            if (coreObject == null) return;

            ILoad loadAdapter = (ILoad)workingContext.DlcManager.Load("Siemens.Automation.DomainServices.LoadService.LoadCommands");
            if (loadAdapter != null)
            {
                ILoadSettingService loadSettingService = ExecuteLoadAdaptorPrepareDownload(coreObject, loadAdapter);
                // Preparation returns null when it threw or when the adapter was already in the
                // DownloadPrepared state. In both cases the download step takes its else branch
                // and cancels the adapter.
                ExecuteLoadAdaptorDownload(loadSettingService, loadAdapter);
            }
        }

        /// <summary>
        /// Unlike the headless path, this hands the objects and arguments to the generic download
        /// command and lets the command processor run it. Nothing happens if the processor cannot
        /// be loaded.
        /// </summary>
        public void StartSimulation(IList commandObjects, NameObjectCollection arguments, string connectionIpAddress)
        {
            IHmiDownloadUtils utils = new HmiDownloadUtils();
            utils.SetConnectionAddress(connectionIpAddress, this.hmiDevice, true);

            ICommandProcessor commandProcessor = this.workingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;
            if (commandProcessor != null)
            {
                ICommand command = null;

                command = commandProcessor.CreateCommand("Application.Download.Execute", commandObjects, arguments);

                commandProcessor.Execute(command);
            }
        }

        /// <summary>
        /// Downloads only when preparation produced an enabled setting service, and resolves
        /// handicaps raised by the download before FinishDownload. A UserException cancels the
        /// adapter. The returned result is Success on every path, including cancels.
        /// </summary>
        private CommandResult ExecuteLoadAdaptorDownload(ILoadSettingService loadSettingService4PrepareDownload, ILoad loadAdapter)
        {
            try
            {
                if (loadSettingService4PrepareDownload != null && loadSettingService4PrepareDownload.Enabled)
                {
                    ILoadSettingService tmpLoadSettingService = loadAdapter.Download();
                    this.SolveLoadHandicaps(tmpLoadSettingService);
                    loadAdapter.FinishDownload();
                }
                else
                {
                    loadAdapter.Cancel();
                }
            }
            catch (UserException)
            {
                loadAdapter.Cancel();
            }

            return new CommandResult(CommandReturnCodes.Success);
        }

        /// <summary>
        /// Builds the settings for a storage card project, prepares the download unless the adapter
        /// is already prepared, and returns the resulting setting service or null.
        /// </summary>
        private ILoadSettingService ExecuteLoadAdaptorPrepareDownload(ICoreObject coreObject, ILoad loadAdapter)
        {
            NameObjectCollection settings = new NameObjectCollection();

            settings.Add("EnableMenu", "always"); // enables compiling in menu.
            settings.Add("LoadGroups", "HW,SW");  // Backwards compatibility for MCL 
            settings.Add("ProjectType", ProjectTypes.StorageCard.ToString());

            ILoadSettingService loadSettingService4PrepareDownload = null;
            try
            {
                if (loadAdapter.LoadState != LoadState.DownloadPrepared)
                {
                    loadSettingService4PrepareDownload = loadAdapter.PrepareDownload(coreObject, settings);
                    this.SolveLoadHandicaps(loadSettingService4PrepareDownload);
                }
            }
            catch (LoadUserException ex)
            {
                // Workaround for fixing the Bug: 1-381942968.
                // Changed for PL_Message_Infrastructure
                if (ex.MessageId == "DownloadForbiddenBecauseAsyncCompileIsRunning")
                {
                    // A download refused because an asynchronous compile is running is logged to
                    // both the output and a dialog. Every other LoadUserException is not logged,
                    // and the adapter is cancelled in both cases.
                    IFeedbackService feedbackService = this.workingContext.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService") as IFeedbackService;
                    MultiLanguageString orgMessage = new MultiLanguageString(ex.Message);
                    orgMessage = new MultiLanguageString("DownloadForbiddenBecauseAsyncCompileIsRunning", typeof(DownloadService));
                    feedbackService.DefaultContext.Log(ex.ServiceId, ex.MessageId, DisplayStrategy.OutputAndDialog, new MessageCellParameters((ILocationNavigator)null, new object[1] { orgMessage }));
                }

                loadAdapter.Cancel();
            }

            return loadSettingService4PrepareDownload;
        }

        /// <summary>
        /// A null service is ignored, and with no handicaps the general feedback window is shown.
        /// Otherwise the settings are visited in order: each selection setting gets option index 1.
        /// The loop stops at the first setting found in the Error state, after that setting's
        /// message has decided which view to activate.
        /// </summary>
        private void SolveLoadHandicaps(ILoadSettingService loadSettingService)
        {
            if (loadSettingService == null) return;

            IList<ILoadSetting> loadHandicapSettings = loadSettingService.GetLoadHandicapSettings();
            if (loadHandicapSettings != null && loadHandicapSettings.Count > 0)
            {
                foreach (ILoadSetting oneLoadHandicapSetting in loadHandicapSettings)
                {
                    // choose the same index every time
                    if (oneLoadHandicapSetting is ILoadSettingSelection)
                    {
                        int optionIndex = 1;
                        (oneLoadHandicapSetting as ILoadSettingSelection).Choose(optionIndex);
                    }

                    // The state is checked after the choice has been applied, so it reflects the
                    // selected option.
                    if (oneLoadHandicapSetting.State == LoadSettingState.Error)
                    {
                        this.HighlightTabInFeedBackWindow(oneLoadHandicapSetting);
                        break;
                    }
                }
            }
            else
            {
                this.PopupGeneralOutputView();
            }
        }

        /// <summary>
        /// A software compile error activates the compile view if that logic can be loaded. Any
        /// other message falls back to the general feedback window.
        /// </summary>
        private void HighlightTabInFeedBackWindow(ILoadSetting oneLoadHandicapSetting)
        {
            System.String messageId = oneLoadHandicapSetting.MessageId;

            if (messageId == "CompileSWFinishedWithError")
            {
                Siemens.Automation.DomainServices.UI.CompileService.ICompileViewLogic logic = this.workingContext.DlcManager.Load("Siemens.Automation.DomainServices.UI.CompileService.CompileViewLogic") as Automation.DomainServices.UI.CompileService.ICompileViewLogic;
                logic?.Activate(true);
            }
            else
            {
                this.PopupGeneralOutputView();
            }
        }

        /// <summary>
        /// Activates only the first global feedback tool window found. If the service or the window
        /// is missing, nothing is shown.
        /// </summary>
        private void PopupGeneralOutputView()
        {
            IToolWindowService toolwindowService = GetToolWindowService();
            if (toolwindowService != null)
            {
                IViewFrame[] viewFrames = toolwindowService.FindToolWindows("Global_Feedback",
                    Responsibility.Application);
                if (viewFrames != null && viewFrames.Length >= 1)
                {
                    viewFrames[0].Activate(false);
                }
            }
        }

        /// <summary>
        /// Returns null when the tool window manager cannot be loaded, which PopupGeneralOutputView
        /// treats as nothing to show.
        /// </summary>
        private IToolWindowService GetToolWindowService()
        {
            IToolWindowManager toolWindowManager = this.workingContext.DlcManager.Load("Siemens.Automation.FrameApplication.ToolWindowManager") as IToolWindowManager;
            if (toolWindowManager != null)
            {
                return toolWindowManager.TryGetGlobalToolWindowService();
            }
            return null;
        }
    }
}
