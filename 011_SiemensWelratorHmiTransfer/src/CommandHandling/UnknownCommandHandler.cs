/*
 * Fallback handler for unrecognized command IDs. Do returns COMMAND_NOT_IMPLEMENTED and extra
 * parameters are ignored, so callers always get a result rather than no handler.
 */
using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.Hmi.Transfer.CommandHandling
{
    internal class UnknownCommandHandler : ICommandHandler
    {
        public UnknownCommandHandler()
        { }

        #region ICommandHandler Members

        public CommandResult Do()
        {
            return new CommandResult(CommandReturnCodes.COMMAND_NOT_IMPLEMENTED);
        }

        /// <summary>
        /// Set additional parameters for the command execution
        /// </summary>
        public void SetAdditonalCommandParameter(string name, object value)
        {
            //intentionally left blank
        }

        #endregion
    }
}
