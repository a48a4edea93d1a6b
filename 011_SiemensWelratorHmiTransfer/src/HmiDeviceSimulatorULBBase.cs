using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Security;
using Microsoft.Win32;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Transfer.Wrapper;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Base class for the device simulation and runtime simulation.
    /// </summary>
    internal abstract class HmiDeviceSimulatorULBBase : HmiDeviceSimulatorBase
    {
        #region private constants

        private const string s_DebuggerClassId = "{834128A2-51F4-11D0-8F20-00805F2CD064}";

        #endregion

        #region private members

        /// <summary>
        /// These stay null unless injected through the second constructor; the properties below
        /// then create the default wrappers on first use.
        /// </summary>
        private IProcessWrapper m_processWrapper;
        private IRegistryWrapper m_registryWrapper;

        protected abstract string SimulationAndRuntimeProgId { get; }
        protected abstract string SimulationAndRuntimeProcessName { get; }
        protected abstract string IdForSimulationAndRuntimeStore { get; }

        protected abstract string GetBuildOutputFilePath();
        protected abstract string GetProcessStartInfoArguments(StartType type, ICoreObject selectedScreen, string targetFilePath);

        #endregion

        #region construction and destruction

        internal HmiDeviceSimulatorULBBase(IHmiDevice device, IWorkingContext workingContext) :
            base(device, workingContext)
        {
            // nothing todo
        }

        internal HmiDeviceSimulatorULBBase(IHmiDevice device, IWorkingContext workingContext,
            IProcessWrapper processWrapper, IRegistryWrapper registryWrapper) :
            base(device, workingContext)
        {
            // Passing null here falls back to the default wrappers on first use.
            m_processWrapper = processWrapper;
            m_registryWrapper = registryWrapper;
        }

        #endregion

        private IProcessWrapper ProcessWrapper
        {
            get
            {
                if (m_processWrapper == null)
                {
                    m_processWrapper = new ProcessWrapper();
                }

                return m_processWrapper;
            }
        }

        private IRegistryWrapper RegistryWrapper
        {
            get
            {
                if (m_registryWrapper == null)
                {
                    m_registryWrapper = new RegistryWrapper();
                }

                return m_registryWrapper;
            }
        }

        /// <summary>
        /// Starts the runtime for the device.
        /// </summary>
        /// <param name="store">Storage of simulations and runtime.</param>
        public override void StartRuntime(HmiDeviceSimulationAndRuntimeStore store)
        {
            // A runtime start bypasses StartSimulation, so it never has a start screen and never
            // shows the start-screen notice.
            StartSimulationOrRuntime(StartType.Runtime, null, store);
        }

        /// <summary>
        /// Stops the currently running runtime or the simulation.
        /// </summary>
        /// <param name="store">Storage of simulations and runtime.</param>
        public override void StopSimulationOrRuntime(HmiDeviceSimulationAndRuntimeStore store)
        {
            if (store == null)
            {
                throw new ArgumentNullException("store");
            }

            IHmiStopSimulationOrRuntime instance;
            // Only an instance registered by this application is ended through its stop object,
            // and its entry is removed right after.
            if (store.TryGetRegisteredComponent(IdForSimulationAndRuntimeStore, out instance))
            {
                instance.Stop();
                store.Deregister(IdForSimulationAndRuntimeStore);
            }
            else
            {
                // Simulation or runtime is not running as part of our application
                // and has the be terminated manually. This process could have been started
                // from us but is no child of our application.
                // Search all instances:
                Process process = ProcessWrapper.GetProcessByName(SimulationAndRuntimeProcessName);
                // Only the one process returned for that name is stopped; if none is running,
                // nothing happens.
                if (process != null)
                {
                    ProcessWrapper.StopProcess(process);
                }
            }
        }

        protected override void Simulate(SimulationType type, ICoreObject selectedScreen, HmiDeviceSimulationAndRuntimeStore store)
        {
            // Any other simulation type falls through without starting anything or reporting an
            // error.
            switch (type)
            {
                case SimulationType.Normal:
                    StartSimulationOrRuntime(StartType.Normal, selectedScreen, store);
                    break;
                case SimulationType.TagSimulator:
                    // This start object carries its own ProgID and error prefix, which IsInstalled
                    // uses instead of SimulationAndRuntimeProgId.
                    HmiDeviceStartSimulationWithTagSimulatorULB hmiDeviceStartTagSimulator = new HmiDeviceStartSimulationWithTagSimulatorULB();
                    StartSimulationOrRuntime(StartType.TagSimulator, hmiDeviceStartTagSimulator, selectedScreen, store);
                    break;
                case SimulationType.WithDebugger:
                    // When the script debugger is missing, IsDebuggerInstalled has already shown
                    // the error, so the start is skipped here.
                    if (IsDebuggerInstalled())
                    {
                        StartSimulationOrRuntime(StartType.Debugging, selectedScreen, store);
                    }

                    break;
            }
        }

        /// <summary>
        /// Starts the simulation or the runtime on demand.
        /// </summary>
        /// <param name="type">The type of the simulation.</param>
        /// <param name="selectedScreen">The selected start screen.</param>
        /// <param name="store">The store for the simulation and runtime instances.</param>
        private void StartSimulationOrRuntime(StartType type, ICoreObject selectedScreen, HmiDeviceSimulationAndRuntimeStore store)
        {
            StartSimulationOrRuntime(type, new HmiDeviceStartSimulationOrRuntimeULB(SimulationAndRuntimeProgId, SimulationAndRuntimeProcessName), selectedScreen, store);
        }

        /// <summary>
        /// Starts the indicated simulation or the runtime on demand.
        /// </summary>
        /// <param name="type">The type of the simulation.</param>
        /// <param name="startSimulationOrRuntime">The object previously created to describe the simulation or runtime</param>
        /// <param name="selectedScreen">The selected start screen.</param>
        /// <param name="store">The store for the simulation and runtime instances.</param>
        private void StartSimulationOrRuntime(StartType type, IHmiDeviceStartSimulationOrRuntimeULB startSimulationOrRuntime, ICoreObject selectedScreen, HmiDeviceSimulationAndRuntimeStore store)
        {
            if (store == null)
            {
                throw new ArgumentNullException("store");
            }

            if (startSimulationOrRuntime == null)
            {
                throw new ArgumentNullException("startSimulationOrRuntime");
            }

            // if a bin file exists, the device object has to be downloaded to theAS (e.g. by compiling the HMI object)
            string targetFilePath = GetBuildOutputFilePath();
            // The compiled project must exist first. Without it the user gets FileNotExist with
            // the expected path, and no layout is copied.
            if (!File.Exists(targetFilePath))
            {
                DisplayError("FileNotExist", targetFilePath);
                return;
            }

            // The layout is refreshed before the installation check, so it is replaced even when
            // the runtime then turns out to be missing.
            CopyLayoutFile(targetFilePath);

            string installationPath;
            if (!IsInstalled(startSimulationOrRuntime.ProgId, startSimulationOrRuntime.ErrorPrefix, out installationPath))
            {
                return;
            }

            // Preparation runs only after every check has passed and before the process starts.
            startSimulationOrRuntime.Prepare(store);

            StartProcess(startSimulationOrRuntime, installationPath, GetProcessStartInfoArguments(type, selectedScreen, targetFilePath), store);
        }

        /// <summary>
        /// Starts the indicated runtime or simulation and assembles the arguments.
        /// </summary>
        /// <param name="startSimulationOrRuntime">The object describing the simulation or runtime</param>
        /// <param name="installationPath">The installation path of the runtime to start.</param>
        /// <param name="arguments">The given start arguments to start the process.</param>
        /// <param name="store"></param>
        private void StartProcess(IHmiDeviceStartSimulationOrRuntimeULB startSimulationOrRuntime, string installationPath, string arguments, HmiDeviceSimulationAndRuntimeStore store)
        {
            // A null process means the start failed. Nothing is registered then, so a later stop
            // falls back to searching by process name.
            Process process = startSimulationOrRuntime.StartProcess(ProcessWrapper, installationPath, false, arguments, true);
            if (process != null)
            {
                // Uses the same key that StopSimulationOrRuntime looks up; without this entry the
                // stop object is never used.
                store.Register(IdForSimulationAndRuntimeStore, new HmiDeviceStopSimulationOrRuntimeULB(process, startSimulationOrRuntime.Id, ProcessWrapper));
            }
        }

        /// <summary>
        /// Checks whether the script debugger is installed.
        /// </summary>
        /// <returns>True if the script debugger is installed.</returns>
        private bool IsDebuggerInstalled()
        {
            string localServer32 = null;

            try
            {
                string hklmRegKey = @"HKEY_CLASSES_ROOT\CLSID\{834128A2-51F4-11D0-8F20-00805F2CD064}\LocalServer32";
                // Reads the default value of the LocalServer32 key. A missing key or value yields
                // null and counts as not installed.
                localServer32 = (string)RegistryWrapper.GetValue(hklmRegKey, string.Empty, null);
            }
            catch (IOException e)
            {
                // A registry read that fails with an I/O or security error is logged and treated
                // like a missing debugger.
                DownloadUtils.WriteLog(e.ToString());
                localServer32 = null;
            }
            catch (SecurityException e)
            {
                DownloadUtils.WriteLog(e.ToString());
                localServer32 = null;
            }

            if (localServer32 == null)
            {
                // Ausgeben, dass der S7ScriptDebugger fehlt
                DisplayError("NoScriptDebuggerInstalled");
                return false;
            }

            return true;
        }

        /// <summary>
        /// A missing registration gives &lt;prefix&gt;NotInstalled; a registered executable that no
        /// longer exists on disk gives &lt;prefix&gt;FileMissing. The out path is meaningless when
        /// false is returned.
        /// </summary>
        private bool IsInstalled(string progId, string errorPrefix, out string installationPath)
        {
            installationPath = RegistryWrapper.GetLocalServer32FromProgID(progId);
            if (String.IsNullOrEmpty(installationPath))
            {
                DisplayError(errorPrefix + "NotInstalled");
                return false;
            }

            if (!File.Exists(installationPath))
            {
                DisplayError(errorPrefix + "FileMissing");
                return false;
            }

            return true;
        }

        private void DisplayError(string resourceId, params object[] parObjects)
        {
            if (resourceId == null)
            {
                throw new ArgumentNullException("resourceId");
            }

            // Each error goes both to the user as a message box and to the download log.
            MultiLanguageString multiLanguageString = new MultiLanguageString(resourceId, typeof(DownloadService), parObjects);
            Device.Context.ErrorService.AddMessage(this, 0,
                MessageOutputLevels.ErrorTextMessageBox, multiLanguageString);
            DownloadUtils.WriteLog(multiLanguageString.ToString());
        }

        #region copy layout file
        /// <summary>
        /// Places a copy of the device layout next to the build output with the extension swapped,
        /// e.g. pdata.srt becomes pdata.rld. I/O failures are only logged, so the start continues
        /// without a layout.
        /// </summary>
        private void CopyLayoutFile(string targetFilePath)
        {
            if (targetFilePath == null)
            {
                throw new ArgumentNullException("targetFilePath");
            }

            try
            {
                // Saving the target path
                var filename = Path.Combine(Path.GetDirectoryName(targetFilePath), Path.GetFileNameWithoutExtension(targetFilePath) + ".rld");

                // delete existing file
                if (File.Exists(filename))
                {
                    // This file could be marked as read only.
                    try
                    {
                        // read the file attributes
                        var attributes = File.GetAttributes(filename);

                        // only if the file is read only
                        if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            // Bit löschen
                            FileAttributes attrOut = attributes & ~(FileAttributes.ReadOnly);

                            // The read-only flag is cleared first, because File.Delete fails on a
                            // read-only file.
                            File.SetAttributes(filename, attrOut);
                        }
                    }
                    catch (UnauthorizedAccessException e)
                    {
                        DownloadUtils.WriteLog(e.ToString());
                    }

                    // The old layout is removed even when no new one is available, so no stale
                    // layout is left beside the project.
                    File.Delete(filename);
                }

                var rldPathProvider = new RLDPathProvider(Device);
                if (rldPathProvider.IsAvailable)
                {
                    DownloadUtils.WriteLog("Copy: " + rldPathProvider.RLDPath + " to: " + filename);
                    DownloadUtils.CopyFileNotReadOnly(rldPathProvider.RLDPath, filename);
                }
            }
            catch (IOException e)
            {
                DownloadUtils.WriteLog(e.ToString());
            }
        }

        #endregion
    }
}
