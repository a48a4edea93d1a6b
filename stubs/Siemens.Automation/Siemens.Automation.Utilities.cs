// Stand-in for the engineering host framework (Siemens.Automation.Utilities): only the members the parts call.
namespace Siemens.Automation.Utilities
{
    public partial interface IWorkingContextServiceFacade
    {
        T GetCommonService<T>(object workingContext);
    }

}
