/*
 * Maps a command's ID to the handler that runs it. The two recognized IDs get a handler built with
 * the shared working context. Any other ID gets a handler that reports the command as not
 * implemented.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Hwcn;
using Siemens.Welrator.Hmi.Transfer.DownloadTracing;

namespace Siemens.Welrator.Hmi.Transfer.CommandHandling
{
    internal class CommandHandlerFactory
    {
        private IWorkingContext m_workingContext;

        public CommandHandlerFactory(IWorkingContext WorkingContext)
        {
            this.m_workingContext = WorkingContext;
        }

        public ICommandHandler Create(ICommand command)
        {
            switch (command.CommandID)
            {
                case "Hmi.CreateOSImageOnCard":
                    return new CreateOSImageOnCardCommandHandler(this.m_workingContext);
                case "Hmi.TransferImageToExternalMemory":
                    // Only this handler receives the command itself, because its constructor reads
                    // the option flags from the command's arguments.
                    return new TransferImageToExternalMemoryHandler(command, this.m_workingContext);
            }
            return new UnknownCommandHandler();
        }
    }
}
