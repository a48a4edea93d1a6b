using Siemens.Welrator.Hmi.Transfer.ScsFacade;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// Interface to perform firmware installation (ODIS invocation)
    /// </summary>
    public interface IESFirmwareInstaller
    {
        /// <summary>
        /// Gets or sets the full path of the image (.odi) file
        /// </summary>
        string ImageFilePath { get; set; }

        /// <summary>
        /// Performs firmware installation
        /// </summary>
        /// <param name="messageHandler">Message handler for communication with user/log file</param>
        /// <returns>True on success</returns>
        bool Install(IMessageHandler messageHandler);

        /// <summary>
        /// Gets or sets the Prosave connection object
        /// </summary>
        ProSaveAutomationEx ProSaveAutomationEx { get; set; }

        /// <summary>
        /// Gets or sets Whether the firmware installation has already finished
        /// </summary>
        bool Finished { get; set; }

        /// <summary>
        /// Pings the device with the specified address until it has been booted properly, or the operation timesout
        /// or the user presses the cancel button.
        /// </summary>
        /// <param name="address">The device's ip address</param>
        /// <returns>True on success</returns>
        bool PingDevice(string address);
    }
}
