using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using System;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// Interface to perform runtime installation (MCP invocation)
    /// </summary>
    public interface IESRuntimeInstaller : IDisposable
    {
        /// <summary>
        /// Performs runtime installation
        /// </summary>
        /// <param name="messageHandler">Message handler for communication with user/log file</param>
        /// <returns>True on success</returns>
        bool Install(IMessageHandler messageHandler);
    }
}
