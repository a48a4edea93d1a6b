/*
 * Fills in the hooks of the ULB base for the "HmiSRT" process: the ProgID, the store key, the
 * build output path pdata.srt and the command line. The ProgID is a static template whose "XX"
 * placeholder IsRuntimeSimulatorInstalled rewrites in place, with a fallback to a ".0" suffix.
 * Because the field is static, all instances share the result of the last check. The base class
 * calls GetProcessStartInfoArguments to start the process; the screen number, if any, comes from
 * the screen's HMI attributes.
 */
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
    /// Class for execution of the device simulation and runtime via the windows application SmartServer.exe
    /// </summary>
    internal class HmiDeviceSimulatorSmart : HmiDeviceSimulatorULBBase
    {
        #region private members

        /// <summary>
        /// Mutable and shared by every instance; after the first successful replacement the "XX"
        /// placeholder is gone from it.
        /// </summary>
        private static string s_RuntimeProgID = "SiemensHMI.TIA.HmiSrtLoader.XX";

        #endregion

        #region construction and destruction
        internal HmiDeviceSimulatorSmart(IHmiDevice device, IWorkingContext workingContext) :
            base(device, workingContext)
        {
            // nothing todo
        }

        internal HmiDeviceSimulatorSmart(IHmiDevice device, IWorkingContext workingContext,
            IProcessWrapper processWrapper, IRegistryWrapper registryWrapper) :
            base(device, workingContext, processWrapper, registryWrapper)
        {
            // nothing todo
        }
        #endregion

        #region public methods

        protected override string SimulationAndRuntimeProgId
        {
            get
            {
                return s_RuntimeProgID;
            }
        }

        /// <summary>
        /// Registered runtimes are keyed by the process name "HmiSRT".
        /// </summary>
        protected override string IdForSimulationAndRuntimeStore
        {
            get { return SimulationAndRuntimeProcessName; }
        }

        protected override string SimulationAndRuntimeProcessName
        {
            get { return "HmiSRT"; }
        }

        /// <summary>
        /// Checks whether the SmartServer runtime version is installed.
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static bool IsRuntimeSimulatorInstalled(string version)
        {
            if (string.IsNullOrEmpty(version))
            {
                return false;
            }

            // Example: version "15" turns the ProgID into "SiemensHMI.TIA.HmiSrtLoader.15".
            s_RuntimeProgID = s_RuntimeProgID.Replace("XX", version);
            if (string.IsNullOrEmpty(RegistryWrapper.GetLocalServer32FromProgID(s_RuntimeProgID)))
            {
                // If that ProgID has no LocalServer32 entry, the text from the last dot on is
                // replaced: ".15" becomes ".0", giving "SiemensHMI.TIA.HmiSrtLoader.0", which is
                // checked next.
                s_RuntimeProgID = s_RuntimeProgID.Replace(s_RuntimeProgID.Substring(s_RuntimeProgID.LastIndexOf(".")), ".0");
                if (string.IsNullOrEmpty(RegistryWrapper.GetLocalServer32FromProgID(s_RuntimeProgID)))
                {
                    return false;
                }
            }

            return true;
        }


        #endregion

        #region private methods

        protected override string GetBuildOutputFilePath()
        {
            // The compiled runtime data lies in the device's generates folder; the base class
            // reports "FileNotExist" if it is missing.
            return Path.Combine(DownloadUtils.GetGeneratesPath(Device), "pdata.srt");
        }

        protected override string GetProcessStartInfoArguments(StartType type, ICoreObject selectedScreen, string targetPath)
        {
            // The path of the SMART Service configuration
            var arguments = "/f" + " \"" + targetPath + "\"";

            // restart the SMART Service
            arguments += " /Restart";

            // set the start language
            int lcid = CultureInfo.CurrentCulture.LCID;
            // SmartService does not support the modern sort LCID
            // of the spanish language
            const int spanishModernSort = 3082;
            const int spanishTraditionalSort = 1034;
            if (lcid == spanishModernSort)
            {
                lcid = spanishTraditionalSort;
            }
            // Example: a path C:\g\pdata.srt, culture 3082, Debugging and screen 5 give /f
            // "C:\g\pdata.srt" /Restart /L1034 /ScriptDebug /s "5".
            arguments += " /L" + lcid;


            if (type == StartType.Debugging)
            {
                arguments += " /ScriptDebug";
            }

            int screenNumber;
            // Adds the start screen only when a number could be read.
            if (TryGetScreenNumber(selectedScreen, out screenNumber))
            {
                arguments += " /s \"" + screenNumber + "\"";
            }

            return arguments;
        }

        /// <summary>
        /// get the startscreen number
        /// </summary>
        /// <param name="screen">the screen</param>
        /// <param name="screenNumber">the number of the screen</param>
        /// <returns></returns>
        private bool TryGetScreenNumber(ICoreObject screen, out int screenNumber)
        {
            // -1 marks no screen, so a screen whose Number is itself -1 is treated as not
            // selected.
            screenNumber = -1;
            if (screen != null)
            {
                IHmiScreenAttributes attributes =
                    screen.GetAttributeSet(typeof(IHmiScreenAttributes), false) as IHmiScreenAttributes;
                if (attributes != null)
                {
                    screenNumber = attributes.Number;
                }
            }
            return (screenNumber != -1);
        }
        #endregion
    }
}
