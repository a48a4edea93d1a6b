using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.Utah.Device;
using System;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// Factory for getting the Target Specific Download Behavior based on the selected device
    /// </summary>
    internal class TargetSpecificDownloadBehaviourFactory : ITargetSpecificDownloadBehaviourFactory
    {

        /// <summary>
        /// Creates the client source specific download behaviour.
        /// </summary>
        /// <param name="device">The hmi device.</param>
        /// <param name="workingContext">The working context.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">device</exception>
        /// <exception cref="System.ArgumentException">Invalid runtime compiler family.</exception>
        public ITargetSpecificDownloadBehaviour CreateClientSpecificDownloadBehaviour(IHmiDevice device, IWorkingContext workingContext)
        {
            if (device == null)
            {
                throw new ArgumentNullException("device");
            }
            
            // A null family would throw a NullReferenceException at StartsWith.
            var runtimeCompilerFamily = device.RuntimeCompilerFamily;
		
		    // The match is a case-insensitive prefix test, so "SmartV2" selects the CE/Smart
		    // behaviour. The "cert" and "smart" checks run before "hmiilrt".
		    if (runtimeCompilerFamily.StartsWith("cert", System.StringComparison.OrdinalIgnoreCase)
                || runtimeCompilerFamily.StartsWith("smart", System.StringComparison.OrdinalIgnoreCase))
			{
                return new CeSmartSpecificDownloadBehaviour(device, workingContext);
			}
            else if (runtimeCompilerFamily.StartsWith("hmiilrt", System.StringComparison.OrdinalIgnoreCase))
            {
                return new HmiIlSpecificDownloadBehaviour(device, workingContext);
            }
            
            // Any other family, including an empty one, is rejected.
            throw new ArgumentException("runtimeCompilerFamily must have either of the values: cert, smart, hmiilrt");
        }
    }
}
