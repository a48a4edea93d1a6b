// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.UserManagement): only the members the parts call. // stubgen
namespace Siemens.Automation.CommonServices.UserManagement
{
    public partial class BlockInterfaceBaseData
    {
    }

}
