// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.Library.Core.Communication): only the members the parts call.
namespace Siemens.Automation.CommonServices.Library.Core.Communication
{
    public partial interface IFlushHook
    {
    }

}
