using Siemens.Welrator.Hmi.Transfer.ScsFacade;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// Interface to install or uninstall ES addons on device
    /// </summary>
    public interface IESAddonManager
    {
        /// <summary>
        /// Install ES addon on device
        /// </summary>
        /// <param name="addonIDs">Ids of addons to be installed</param>
        /// <param name="messageHandler">Message handler for communication with user/log file</param>
        /// <returns>False if one addon cannot be installed on device, else True</returns>
        bool Install(string[] addonIDs, IMessageHandler messageHandler);

        /// <summary>
        /// Uninstall ES addon on device
        /// </summary>
        /// <param name="addonIDs">Ids of addons to be uninstalled</param>
        /// <param name="messageHandler">Message handler for communication with user/log file</param>
        /// <returns>False if one addon cannot be uninstalled on device, else True</returns>
        bool UnInstall(string[] addonIDs, IMessageHandler messageHandler);
    }
}
