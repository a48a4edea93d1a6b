// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.ProgressService): only the members the parts call. // stubgen
namespace Siemens.Automation.CommonServices.ProgressService
{
    public partial class ActionContext<T>
    {
        public static dynamic TryGetActiveContext() { throw new System.NotImplementedException(); }
    }

}
