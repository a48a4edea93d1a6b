// Stand-in for the error info the host's property grid hands to a validation: the state and text the validation leaves.
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Automation.Basics.DataBinding
{
    public sealed partial class StandInErrorInfo
    {
        public static IErrorInfo Create() { return StandInProxy.Create<IErrorInfo>(new StandInErrorInfo()); }
        public ErrorState ErrorState { get; set; }
        public string ErrorDescription { get; set; }
    }
}
