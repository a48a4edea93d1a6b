// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.Messages): only the members the parts call.
namespace Siemens.Automation.CommonServices.Messages
{
    public partial interface IClassifier
    {
        dynamic HasDomainProperty(global::Siemens.Automation.ObjectFrame.ICoreObject block, string arg1);
        object GetDomainPropertyValue(global::Siemens.Automation.ObjectFrame.ICoreObject block, string arg1);
    }

}
