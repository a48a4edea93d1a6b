/*
 * Contract for starting a simulation or runtime: Prepare receives the shared store, and
 * StartProcess launches a process through an IProcessWrapper and returns it.
 */
using Siemens.Welrator.Hmi.Transfer.Wrapper;
using System.Diagnostics;

namespace Siemens.Welrator.Hmi.Transfer
{
    internal interface IHmiDeviceStartSimulationOrRuntimeULB
    {
        string ProgId { get; }

        string ErrorPrefix { get; }

        string Id { get; }

        //verifies if all requirements are onStart
        void Prepare(HmiDeviceSimulationAndRuntimeStore store);
       
        Process StartProcess(IProcessWrapper processWrapper, string fileName, bool useShellExecution, string arguments, bool errorDialog);
    }
}
