// Stand-in for the engineering host framework: its command that sets a property's value (Common.SetProperty, with the property
// adapter and the value): the adapter stores the value without a further command.
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.Basics
{
    public sealed class StandInPropertyCommands
    {
        public bool IsResponsible(ICommand command) { return command.CommandID == "Common.SetProperty"; }

        public CommandResult Execute(ICommand command)
        {
            ((IPropertyAdapter)command.Arguments["PropertyAdapter"]).SetValueWithoutCommand(command.Arguments["Value"]);
            return new CommandResult(CommandReturnCodes.Succeeded);
        }
    }
}
