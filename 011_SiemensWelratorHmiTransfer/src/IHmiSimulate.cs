using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Es2rt.Frame.DownloadSupport;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Interface called by HMI device simulation or runtime class
    /// </summary>
    internal interface IHmiSimulate
    {
        /// <summary>
        /// Starts a simulation of the given type for the selected object and keeps the process
        /// state in the store.
        /// </summary>
        void StartSimulation(SimulationType type, ICoreObject selectedObj, HmiDeviceSimulationAndRuntimeStore store);
        /// <summary>
        /// Starts the runtime and records it in the same store the stop call reads.
        /// </summary>
        void StartRuntime(HmiDeviceSimulationAndRuntimeStore store);
        /// <summary>
        /// Stops whatever the store records as running, whether simulation or runtime.
        /// </summary>
        void StopSimulationOrRuntime(HmiDeviceSimulationAndRuntimeStore store);
    }
}
