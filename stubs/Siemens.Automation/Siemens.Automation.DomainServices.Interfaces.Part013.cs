// Stand-in for the engineering host framework (Siemens.Automation.DomainServices.Interfaces): only the members the parts call.
namespace Siemens.Automation.DomainServices.Interfaces
{
    public partial interface INamedValueTypeIdent
    {
        object GetNamedValueType();
    }

}
