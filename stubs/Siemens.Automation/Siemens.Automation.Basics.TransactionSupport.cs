// Stand-in for the engineering host framework (Siemens.Automation.Basics.TransactionSupport): only the members the parts call. // stubgen
namespace Siemens.Automation.Basics.TransactionSupport
{
    public partial interface ILocationNavigator
    {
    }

}
