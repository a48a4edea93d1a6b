// Stand-in for the engineering host framework (Siemens.Automation.Basics.TransactionSupport): only the members the parts call.
namespace Siemens.Automation.Basics.TransactionSupport
{
    public partial interface ILocationNavigator
    {
    }

}
