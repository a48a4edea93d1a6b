// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Symbols.Internal): only the members the parts call.
namespace Siemens.Welrator.Lang.Symbols.Internal
{
    public partial class CommandProcessorExtension
    {
        /// <summary>Sets a property's value as a command of the command processor (so that the host can undo it): the host's "Common.SetProperty" with the property adapter and the value.</summary>
        public static void ExecuteSetPropertyCommand(global::Siemens.Automation.Basics.ICommandProcessor commandProcessor, object arg1, object value, object arg3)
        {
            global::Siemens.Automation.Basics.ICommand command = commandProcessor.CreateCommand("Common.SetProperty");
            command.Arguments = new global::Siemens.Automation.Basics.NameObjectCollection { { "PropertyAdapter", arg1 }, { "Value", value } };
            commandProcessor.Execute(command);
        }
    }

}
