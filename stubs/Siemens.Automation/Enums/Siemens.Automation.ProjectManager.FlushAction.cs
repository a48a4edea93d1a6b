// Stand-in for the engineering host framework (Siemens.Automation.ProjectManager): only the members the parts call.
namespace Siemens.Automation.ProjectManager
{
    public enum FlushAction
    {
        None,
    }

}
