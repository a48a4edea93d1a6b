// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.BusinessLogicEngine): only the members the parts call.
namespace Siemens.Automation.ObjectFrame.BusinessLogicEngine
{
    public partial interface IOBEventManager
    {
        void AddEventHandler(global::Siemens.Automation.ObjectFrame.ICoreObject copiedOB);
        global::Siemens.Automation.ObjectFrame.ICoreObject[] GetEvents(global::Siemens.Automation.ObjectFrame.ICoreObject copiedOB, object fullName);
        global::Siemens.Automation.ObjectFrame.ICoreObject[] GetEvents(global::Siemens.Automation.CommonServices.ComputingService.IPlusCodeBlock block);
    }

}
