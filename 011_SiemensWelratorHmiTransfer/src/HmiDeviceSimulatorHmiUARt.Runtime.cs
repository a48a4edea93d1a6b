using System;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>The runtime start of the local runtime of newer devices.</summary>
    internal partial class HmiDeviceSimulatorHmiUARt
    {
        /// <summary>
        /// Starts the device's project in the local runtime, without the load preview, on this machine; the simulation
        /// download service does the load.
        /// </summary>
        public override void StartRuntime(HmiDeviceSimulationAndRuntimeStore store)
        {
            if (store == null)
            {
                throw new ArgumentNullException("store");
            }
            this.hmiDeviceSimulatorDownloadService.StartUILessSimulation(this.Device.Parent.CoreObject, "127.0.0.1");
        }
    }
}
