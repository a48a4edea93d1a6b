using System;
using System.Globalization;
using System.IO;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Transfer.Wrapper;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.GraphX;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Class for execution of the device simulation and runtime via the windows application RTM.exe
    /// </summary>
    internal class HmiDeviceSimulatorWinCE : HmiDeviceSimulatorULBBase
    {
        #region private constants

        /// <summary>
        /// This ProgID is fixed and does not depend on a runtime version.
        /// </summary>
        private const string s_RuntimeProgID = "WelratorHMI.CoRtHmiRTm";

        #endregion

        #region construction and destruction

        public HmiDeviceSimulatorWinCE(IHmiDevice device, IWorkingContext workingContext) :
            base(device, workingContext)
        {
            // nothing todo
        }

        internal HmiDeviceSimulatorWinCE(IHmiDevice device, IWorkingContext workingContext,
            IProcessWrapper processWrapper, IRegistryWrapper registryWrapper) :
            base(device, workingContext, processWrapper, registryWrapper)
        {
            // nothing todo
        }

        #endregion

        #region public methods

        /// <summary>
        /// Checks whether the RTM runtime version is installed.
        /// </summary>
        public static bool RuntimeSimulatorInstalled
        {
            get
            {
                // Only the ProgID registration is checked here; IsInstalled checks later that the
                // executable exists.
                if (String.IsNullOrEmpty(RegistryWrapper.GetLocalServer32FromProgID(s_RuntimeProgID)))
                {
                    return false;
                }
                return true;
            }
        }

        protected override string SimulationAndRuntimeProgId
        {
            get
            {
                return s_RuntimeProgID;
            }
        }

        protected override string IdForSimulationAndRuntimeStore
        {
            get { return SimulationAndRuntimeProcessName; }
        }

        protected override string SimulationAndRuntimeProcessName
        {
            get { return "HmiRTm"; }
        }
        #endregion

        #region private methods

        protected override string GetBuildOutputFilePath()
        {
            return Path.Combine(DownloadUtils.GetGeneratesPath(Device), "pdata.fwc");
        }

        /// <summary>
        /// Example for a normal simulation: "C:\gen\pdata.fwc" /ShowLayout /Simulation /Restart
        /// /L1031 /ActivateScreen "Main". Runtime and tag simulator starts omit /ShowLayout
        /// /Simulation.
        /// </summary>
        protected override string GetProcessStartInfoArguments(StartType type, ICoreObject selectedScreen, string targetPath)
        {
            // The path of the RTM runtime configuration
            var arguments = "\"" + targetPath + "\"";

            // If runtime is called to enter commissioning the /ShowLayout argument
            // is set. It is also set if we want to simulate (also possible from awl editor)
            if (type == StartType.Normal || type == StartType.Debugging)
            {
                arguments += " /ShowLayout /Simulation";
            }

            arguments += " /Restart";

            int lcid = CultureInfo.CurrentCulture.LCID;
            const int spanishModernSort = 3082;
            const int spanishTraditionalSort = 1034;
            // Modern-sort Spanish (3082) is passed as traditional sort (1034). Every other culture
            // passes its own LCID, e.g. German 1031.
            if (lcid == spanishModernSort)
            {
                lcid = spanishTraditionalSort;
            }
            arguments += " /L" + lcid;

            if (type == StartType.Debugging)
            {
                arguments += " /ScriptDebug";
            }

            string screenName;
            if (TryGetScreenName(selectedScreen, out screenName))
            {
                arguments += " /ActivateScreen \"" + screenName + "\"";
            }

            return arguments;
        }

        /// <summary>
        /// get the startscreen name
        /// </summary>
        /// <param name="screen">the screen</param>
        /// <param name="screenName">the name of the screen</param>
        /// <returns></returns>
        private bool TryGetScreenName(ICoreObject screen, out string screenName)
        {
            // An empty name counts as no selection. A screen without core attributes or with an
            // empty name therefore adds no /ActivateScreen switch.
            screenName = string.Empty;
            if (screen != null)
            {
                ICoreAttributes attributes = screen.GetAttributeSet(typeof(ICoreAttributes), false) as ICoreAttributes;
                if (attributes != null)
                {
                    screenName = attributes.Name;
                }
            }

            return (!String.IsNullOrEmpty(screenName));
        }

        #endregion
    }
}
