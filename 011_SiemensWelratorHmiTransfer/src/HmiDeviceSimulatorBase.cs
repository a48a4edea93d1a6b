using System;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Es2rt.Frame.DownloadSupport;
using Siemens.Welrator.Hmi.Transfer.Security;
using Siemens.Welrator.Hmi.Transfer.Wrapper;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.GraphX;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Class for the simulation and the runtime execution on the windows systems.
    /// </summary>
    internal abstract class HmiDeviceSimulatorBase : HmiDownloadBase, IHmiSimulate
    {
        /// <summary>
        /// The notice is shown only while this setting is false. True is stored once the user ticks
        /// the dialog's check box, so despite the name a true value suppresses the notice.
        /// </summary>
        private const string s_ShowSimulateSelectedScreenAgainSettingString = "Siemens/Welrator/Hmi/Transfer/ShowSimulateSelectedScreenAgain";

        internal HmiDeviceSimulatorBase(IHmiDevice device, IWorkingContext workingContext) : base(device, workingContext)
        {
        }

        /// <summary>
        /// The store is checked before any dialog, so a null store fails without showing the user
        /// anything. The start-screen notice comes before the derived start, so the user sees it
        /// even if the start then aborts.
        /// </summary>
        public void StartSimulation(SimulationType type, ICoreObject selectedScreen, HmiDeviceSimulationAndRuntimeStore store)
        {
            if (store == null)
            {
                throw new ArgumentNullException("store");
            }

            // if a screen is selected as startscreen for simulation - give feedback and inform the user
            InformUserAboutStartSimulationWithSelectedScreen(selectedScreen);

            Simulate(type, selectedScreen, store);
        }

        /// <summary>
        /// Starts the runtime for the device.
        /// </summary>
        /// <param name="store">Storage of simulations and runtime.</param>
        public abstract void StartRuntime(HmiDeviceSimulationAndRuntimeStore store);

        /// <summary>
        /// Stops the currently running runtime or the simulation.
        /// </summary>
        /// <param name="store">Storage of simulations and runtime.</param>
        public abstract void StopSimulationOrRuntime(HmiDeviceSimulationAndRuntimeStore store);

        protected abstract void Simulate(SimulationType type, ICoreObject selectedScreen, HmiDeviceSimulationAndRuntimeStore store);

        #region feedback after choosing a screen to simulate
        
        /// <summary>
        /// Does nothing for a plain device simulation with no screen, or for a screen without core
        /// attributes, because the message needs the screen name.
        /// </summary>
        private void InformUserAboutStartSimulationWithSelectedScreen(ICoreObject selectedScreen)
        {
            // if only simulate device is executed - this method should not do anything
            if (selectedScreen == null)
            {
                return;
            }

            // is the feedback message marked as "do not show again"
            ISettingsService ss = WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.SettingsService", true) as ISettingsService;
            if (!ss.GetValue<bool>(s_ShowSimulateSelectedScreenAgainSettingString))
            {
                ICoreAttributes attributes = selectedScreen.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes;
                if (attributes != null)
                {
                    IFeedbackService dlc = WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService", true) as IFeedbackService;
                    var om = dlc.DefaultContext.Log("HmiDownloadFeedback", "START_SIMULATION_WITH_SPECIFIC_SCREEN", DisplayStrategy.CallDialog, new MessageCellParameters((ILocationNavigator)null, string.Empty, false, new object[] { attributes.Name }));
                    if (om.DisplayAgainCheckValue)
                    {
                        // Storing true here is what suppresses the notice on every later start.
                        ss.SetValue<bool>(s_ShowSimulateSelectedScreenAgainSettingString, true);
                    }

                }
            }
        }

        #endregion
    }
}
