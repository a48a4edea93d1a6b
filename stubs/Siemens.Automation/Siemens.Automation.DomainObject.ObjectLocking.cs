// Stand-in for the engineering host framework (Siemens.Automation.DomainObject.ObjectLocking): only the members the parts call.
namespace Siemens.Automation.DomainObject.ObjectLocking
{
    public partial interface IPropertyDirectAccess
    {
        void SetValueWithoutCommand(string arg0, int number);
    }

}
