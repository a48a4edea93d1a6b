// Stand-in for the engineering host framework (Siemens.Automation.ReleaseManagement.GlobalizationUtilities): only the members the parts call.
namespace Siemens.Automation.ReleaseManagement.GlobalizationUtilities
{
    public partial interface IBlockCompileSupport
    {
    }

}
