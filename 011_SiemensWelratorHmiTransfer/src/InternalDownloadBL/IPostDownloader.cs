using Siemens.Welrator.Hmi.Transfer.ScsFacade;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// Cleans up after download has run through
    /// </summary>
    internal interface IPostDownloader
    {
        /// <summary>
        /// Checks if start after download is necessary, i.e. if runtime is to be started or closed after download
        /// </summary>
        /// <param name="messageHandler">Message handler for communication with user/log file</param>
        /// <param name="targetBehaviour">Target specific download behaviour type (e.g. Sl/Ce)</param>
        /// <returns>False if post download action is necessary</returns>
        bool Check(IMessageHandler messageHandler, ITargetSpecificDownloadBehaviour targetBehaviour);

        /// <summary>
        /// Performs post download actions, i.e. starts or closes runtime
        /// </summary>
        /// <param name="messageHandler">Message handler for communication with user/log file</param>
        /// <param name="targetBehaviour">Target specific download behaviour type (e.g. Sl/Ce)</param>
        /// <returns>Success of operation. False indicates a problem thas should be shown as message to user</returns>
        bool DoPostDownloadAction(IMessageHandler messageHandler, ITargetSpecificDownloadBehaviour targetBehaviour);
    }
}
