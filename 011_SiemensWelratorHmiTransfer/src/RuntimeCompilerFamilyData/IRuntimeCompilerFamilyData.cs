/*
 * Describes what transfer code needs from one runtime compiler family: its process name, whether
 * it is SCADA, simulator checks, runtime type lookup, and simulator, maintenance and loader
 * objects bound to a device and working context.
 */
using Siemens.Automation.CommonServices;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Device.DeviceDlc;
using Siemens.Automation.Basics;

namespace Siemens.Welrator.Hmi.Transfer.RuntimeCompilerFamilyData
{
    internal interface IRuntimeCompilerFamilyData
    {
        string Processname {get;}
        bool IsScada { get;}
        /// <summary>
        /// Installation is checked per TIA version string, while the running check takes no
        /// argument.
        /// </summary>
        bool IsSimulatorInstalled(string tiaVersion);
        bool IsSimulatorRunning();
        string GetRuntimeType(IConfigBaseData configbaseData);
        IHmiSimulate GetSimulator(IHmiDevice device, IWorkingContext workingContext);       
        IHmiDeviceMaintenance GetDeviceMaintenance(IHmiDevice device, IWorkingContext workingContext, ProSaveParameter parameter);
        IHmiLoader GetLoader(IHmiDevice device, IWorkingContext workingContext, ICommand command);
    }
}
