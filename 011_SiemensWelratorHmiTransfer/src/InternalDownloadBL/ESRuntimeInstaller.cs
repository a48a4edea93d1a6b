/*
 * Wraps one runtime file path and an injected IRuntimeFileInstaller so that installing the runtime
 * is a single call. Install checks the message handler and then passes a one-element list holding
 * the path to the installer. Dispose releases the injected installer once, guarded by a flag.
 */
using Siemens.Welrator.Hmi.Transfer.DeviceManager;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// ESRuntimeInstaller implements the IESRuntimeInstaller interface. The IESRuntimeInstaller interface provides a method to install the runtime
    /// from an existing file.
    /// </summary>
    public class ESRuntimeInstaller : IESRuntimeInstaller, IDisposable
    {
        #region private members

        private IRuntimeFileInstaller m_runtimeInstaller = null;
        /// <summary>
        /// Holds only the path given to the constructor, wrapped because the installer takes a
        /// list.
        /// </summary>
        private IList<string> m_fileToInstall = new List<string>();
        private bool m_disposed = false;

        #endregion //private members

        #region constructors

        public ESRuntimeInstaller(IRuntimeFileInstaller runtimeInstaller, String fileToInstall)
        {
            m_runtimeInstaller = runtimeInstaller;
            m_fileToInstall.Add(fileToInstall);
        }
        #endregion //constructors

        #region IESRuntimeInstaller
        /// <summary>
        /// This is an explicit interface implementation, so callers must go through an
        /// IESRuntimeInstaller reference.
        /// </summary>
        bool IESRuntimeInstaller.Install(IMessageHandler messageHandler)
        {
            if (null == messageHandler)
            {
                throw new ArgumentNullException("messageHandler");
            }
            return m_runtimeInstaller.Install(m_fileToInstall, messageHandler);
        }
        #endregion //IESRuntimeInstaller

        #region IDisposable

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeated calls return early through m_disposed, so the installer is disposed at most
        /// once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_disposed)
            {
                return;
            }
            if (disposing)
            {
                ((IDisposable)m_runtimeInstaller).Dispose();
            }
            m_disposed = true;
        }

        #endregion //IDisposable
    }
}
