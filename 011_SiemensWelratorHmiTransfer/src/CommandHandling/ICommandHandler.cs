/*
 * Command contract that accepts named extra parameters and executes through Do, returning a
 * CommandResult.
 */
using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.Hmi.Transfer.CommandHandling
{
    internal interface ICommandHandler
    {
        CommandResult Do();
        void SetAdditonalCommandParameter(string name, object value);
    }
}
