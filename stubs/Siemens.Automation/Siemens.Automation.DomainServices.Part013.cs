// Stand-in for the engineering host framework (Siemens.Automation.DomainServices): only the members the parts call.
namespace Siemens.Automation.DomainServices
{
    public partial interface IElementaryDataTypeService
    {
    }

    public partial interface IScopeManagement
    {
        bool CreateScopeInProject(string arg0);
    }

}
