// Own types of the part (Siemens.Welrator.PlcLanguages.Consistency.Commands): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Consistency.Commands
{
    public partial class CommandResults
    {
        public static global::Siemens.Automation.Basics.CommandResult NotHandled() { throw new System.NotImplementedException(); }
    }

    public partial interface ICheckRepairInfo
    {
        void Output(object type, string message);
    }

}
