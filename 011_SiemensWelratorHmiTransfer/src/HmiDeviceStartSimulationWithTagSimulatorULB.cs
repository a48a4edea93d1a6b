using System;
using System.Collections.Generic;
using System.Diagnostics;

using Siemens.Welrator.Hmi.Transfer.Wrapper;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    ///  A start of a simulation or runtime instance that created with unmanaged layer using a tag simulator. 
    /// </summary>
    internal class HmiDeviceStartSimulationWithTagSimulatorULB : IHmiDeviceStartSimulationOrRuntimeULB
    {
        /// <summary>
        /// All instances share this fixed process name as their Id, so the store holds at most one
        /// entry for it.
        /// </summary>
        private const string s_TagSimulatorProgID = "WelratorHMI.CoRtHmiRTmSim.Document";
        private const string s_TagSimulatorProcessName = "HmiRTmSim";
        private const string s_ErrorPrefix = "Simulator";

        String IHmiDeviceStartSimulationOrRuntimeULB.ProgId
        {
            get
            {
                return s_TagSimulatorProgID;
            }
        }

        String IHmiDeviceStartSimulationOrRuntimeULB.ErrorPrefix
        {
            get
            {
                return s_ErrorPrefix;
            }
        }

        String IHmiDeviceStartSimulationOrRuntimeULB.Id
        {
            get
            {
                return s_TagSimulatorProcessName;
            }
        }

        /// <summary>
        /// Removes the stored entry for the tag simulator before a new start, because starting one
        /// stops all existing ones; only the first match is removed.
        /// </summary>
        void IHmiDeviceStartSimulationOrRuntimeULB.Prepare(HmiDeviceSimulationAndRuntimeStore store)
        {
            if (store == null)
            {
                throw new ArgumentNullException("store");
            }

            // Move out all registered unmanaged HMI Runtime instances using a tag simulator, because starting a new tag simulator stops all existing ones.
            foreach (KeyValuePair<string, IHmiStopSimulationOrRuntime> kvp in store.GetRegisteredComponents())
            {
                if (kvp.Value.Id == ((IHmiDeviceStartSimulationOrRuntimeULB)this).Id)
                {
                    store.Deregister(kvp.Key);
                    break;
                }
            }
        }

        Process IHmiDeviceStartSimulationOrRuntimeULB.StartProcess(IProcessWrapper processWrapper, String fileName, bool useShellExecution, String arguments, bool errorDialog)
        {
            if (processWrapper == null)
            {
                throw new ArgumentNullException("processWrapper");
            }
            if (String.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException("fileName");
            }

            // The existing tag simulator must be looked up before the start, because the new
            // runtime may attach to it instead of running its own.
            Process processOfExistingTagSimulator = processWrapper.GetProcessByName(s_TagSimulatorProcessName);  // first process is base for process started
            Process processFromStart = processWrapper.StartProcess(fileName, useShellExecution, arguments, errorDialog);

            // Return existing process of tag simulator if runtime was launched with hosted tag simulator,
            // otherwise return the new process.
            return processOfExistingTagSimulator ?? processFromStart;   
        }
    }
}
