// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.CoreModel): only the members the parts call.
namespace Siemens.Automation.CommonServices.CoreModel
{
    public partial interface IDeleteContext
    {
        bool IsDeleteObject(global::Siemens.Automation.ObjectFrame.ICoreObject oControllerTarget);
    }

}
