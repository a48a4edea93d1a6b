using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.Utah.Device;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// Creates target specific download behaviour (factory pattern). This is in the the fabrication phase of the factory. In the production phase,
    /// only the consumer interface (seen from download clien) to the target specific download behaviour is required
    /// </summary>
    internal interface ITargetSpecificDownloadBehaviourFactory
    {
        /// <summary>
        /// Chooses the behaviour for the device, so clients do not depend on the concrete type.
        /// </summary>
        ITargetSpecificDownloadBehaviour CreateClientSpecificDownloadBehaviour(IHmiDevice device, IWorkingContext workingContext);
    }
}
