using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// Prepare the device for Download - depending on 
    /// - what is currently installed on the device
    /// - what will be downloaded
    /// - what addons an the download request want to be installed/uninstalled
    /// </summary>
    internal interface IDownloadChecker 
    {
        /// <summary>
        /// Interface implementation that provides access to device information
        /// </summary>
        IHmiDeviceInfoProvider DeviceInfoProvider { get; set; }

        /// <summary>
        /// Prepares the device for download and displays mismatches to the user
        /// </summary>
        /// <param name="messageHandler">Message handler for communication with user/log file</param>
        /// <param name="device">HMI device being downloaded to</param>
        /// <param name="targetBehaviour">Target specific download behaviour type (e.g. Sl/Ce)</param>
        /// <param name="node">Node identifying the target device</param>
        void CheckBeforeDownload(IMessageHandler messageHandler, IHmiObject device, ITargetSpecificDownloadBehaviour targetBehaviour, INode node);

       
        /// <summary>
        /// Most of PreDownload actions should have been executed, if there is a missmatch, abort download
        /// </summary>
        /// <param name="messageHandler"></param>
        /// <param name="device"></param>
        /// <param name="targetBehaviour"></param>
        void CheckAfterPreDownloadAction(IMessageHandler messageHandler, IHmiObject device, ITargetSpecificDownloadBehaviour targetBehaviour);
    }
}
