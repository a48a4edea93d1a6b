// Missing own types (Siemens.Welrator.Lang.Consistency.BlockLogic.Model): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model
{
    public partial interface ILocationNavigator : global::Siemens.Automation.Basics.TransactionSupport.ILocationNavigator
    {
    }

}
