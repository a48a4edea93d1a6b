using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// Performs actual download to device
    /// </summary>
    internal interface IDownloader
    {
        /// <summary>
        /// Performs download to device
        /// </summary>
        /// <param name="messageHandler">Message handler for communication with user/log file</param>
        /// <param name="targetBehaviour">Target specific download behaviour type (e.g. Sl/Ce)</param>
        /// <param name="ignoredSections">sections that are not to be downloaded. only for full download</param>
        /// <returns>Download result. Success indicates that download itself has run through.</returns>
        bool Download(IMessageHandler messageHandler, ITargetSpecificDownloadBehaviour targetBehaviour, IList<string> ignoredSections);
    }
}
