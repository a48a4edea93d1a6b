// Stand-in for the engineering host framework (Siemens.Automation.DomainServices.RuntimeObjectService): only the members the parts call.
namespace Siemens.Automation.DomainServices.RuntimeObjectService
{
    public partial interface IInstanceObject
    {
        global::Siemens.Automation.ObjectFrame.ICoreObject CoreObject { get; set; }
    }

}
