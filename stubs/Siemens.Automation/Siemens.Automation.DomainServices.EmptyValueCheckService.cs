// Stand-in for the engineering host framework (Siemens.Automation.DomainServices.EmptyValueCheckService): only the members the parts call.
namespace Siemens.Automation.DomainServices.EmptyValueCheckService
{
    public partial interface IECPLSystemfolderService
    {
        global::Siemens.Automation.ObjectFrame.ICoreObject GetSystemfolder(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget, string arg1);
    }

}
