using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Transfer.Interfaces;
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Transfer.LifeDeviceProxy
{
    /// <summary>
    /// Interface of a factory that creates and prepares LifeDeviceProxy objects.
    /// </summary>
    public interface ILifeDeviceProxyFactory
    {
        /// <summary>
        /// Create a stack of proxy objects.
        /// </summary>
        ILifeDeviceProxy Create(INode node);

        /// <summary>
        /// Create a special proxy object.
        /// </summary>
        /// <param name="devMap">Device mapping object.</param>
        ILifeDeviceProxy Create(INode node, DeviceMapping devMap);

        /// <summary>
        /// Create a proxy object stack for determining of the device information.
        /// </summary>
        /// <param name="node">Node identifying a target hmi device.</param>
        /// <returns>LifeDeviceProxy object stack.</returns>
        Stack<ILifeDeviceProxy> CreateMaxProxyStack(INode node);

        /// <summary>
        /// Save the current(successful) runtime type into the proxy factory.
        /// </summary>
        /// <param name="current">The current image proxy.</param>
        void SetCurrentRuntimeType(ILifeDeviceProxy current);
    }
}
