// Missing own types (Siemens.Welrator.PlcLanguages.Consistency.Commands): only the members the parts call. // stubgen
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
