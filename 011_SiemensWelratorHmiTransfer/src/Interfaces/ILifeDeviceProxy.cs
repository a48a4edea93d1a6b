using Siemens.Automation.DomainServices;
using Siemens.Welrator.Hmi.Transfer.LifeDeviceProxy;

namespace Siemens.Welrator.Hmi.Transfer.Interfaces
{
    /// <summary>
    /// Interface for life images and runtime version proxies.
    /// </summary>
    public interface ILifeDeviceProxy
    {
        /// <summary>
        /// Determine if the transfer settings of the proxy are valid.
        /// </summary>
        /// <param name="info">Container for informations about the life device.</param>
        /// <returns>True if transfer settings are valid, false otherwise.</returns>
        bool IsValidTransferSetting(out LifeDeviceInfo info);

        /// <summary>
        /// Determine the life device informations.
        /// </summary>
        /// <param name="password">Secure password.</param>
        /// <param name="info">Container for informations about the life device.</param>
        /// <returns>True if successful, false otherwise.</returns>
        bool GetDeviceInfo(SecurePassword password, out LifeDeviceInfo info);
    }
}
