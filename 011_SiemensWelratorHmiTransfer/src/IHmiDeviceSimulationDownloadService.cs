using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using System.Collections;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Import element to be used by other clients in order to provide a service for starting a simulation
    /// </summary>
    public interface IHmiDeviceSimulationDownloadService
    {
        /// <summary>
        /// Start simulation save in flash, no ui show
        /// </summary>
        /// <param name="coreObject"></param>
        /// <param name="connectionIpAddress"></param>
        void StartUILessSimulation(ICoreObject coreObject, string connectionIpAddress);
        /// <summary>
        /// Start 
        /// </summary>
        /// <param name="commandObjects">Objects used by agent for Screen configuration</param>
        /// <param name="arguments">Named argument collection</param>
        /// <param name="connectionIPAddress">the IP address to be configured in Options/connection dialog</param>
        void StartSimulation(IList commandObjects, NameObjectCollection arguments, string connectionIPAddress);      
    }
}
