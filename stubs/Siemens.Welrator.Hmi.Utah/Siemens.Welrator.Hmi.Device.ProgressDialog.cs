// Stand-in: Siemens.Welrator.Hmi.Device.ProgressDialog, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Device.ProgressDialog
{
    public partial class HmiScsUARuntimeServiceForSimulation : global::Siemens.Welrator.Hmi.Device.ProgressDialog.IHmiScsRuntimeService
    {
        public virtual object GetRunningProjectType() { return default; }
        public virtual bool IsSimulationProjectRunning(string projectId) { return default; }
        public virtual bool StopRuntime(string args) { return default; }
    }
    public partial interface IHmiScsRuntimeService
    {
        object GetRunningProjectType();
        bool IsSimulationProjectRunning(string projectId);
        bool StopRuntime(string args);
    }
}
