// Own types of the part (Siemens.Welrator.Lang.Consistency.BlockLogic.Model): only the members the parts call.
namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model
{
    public partial interface ILocationNavigator : global::Siemens.Automation.Basics.TransactionSupport.ILocationNavigator
    {
    }

}
