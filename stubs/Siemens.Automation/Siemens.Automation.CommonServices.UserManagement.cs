// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.UserManagement): only the members the parts call.
namespace Siemens.Automation.CommonServices.UserManagement
{
    public partial class BlockInterfaceBaseData
    {
    }

}
