using System;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.OnlineAccess.OnlineInterface.Custom;
using Siemens.Welrator.Hmi.Transfer.DownloadReleaseManagement;
using Siemens.Welrator.Hmi.Transfer.InternalDownloadBL;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;

namespace Siemens.Welrator.Hmi.Transfer.CustomOamIntegration.ConnectionExtension
{
    /// <summary>
    /// This class handels the connectivity of the SCS driver.
    /// Each driver has to implement the view provider extension
    /// from ReconT OAM custom and the <see cref="Siemens.Automation.OnlineAccess.OnlineInterface.Custom.IOamConnectionExtension"/> interface.
    /// </summary>
    internal class HmiScsConnectionExtension : IOamConnectionExtension, IServiceProvider, IDisposable
    {
        private bool m_disposed;
        private IOmsClientSession m_omsClientSession;
        private INode m_context;
        private string m_connectionType;
        private bool m_isLoggedIn = false;

        /// <summary>
        /// Constructor for the class.
        /// </summary>
        /// <param name="context">The context of the IOAMConnectionExtension.</param>
        /// <param name="connectionType">The connection type attribute value of the IOAMConnectionExtension.</param>
        public HmiScsConnectionExtension(INode context, string connectionType)
        {
            m_context = context;
            m_connectionType = connectionType;
        }

        /// <summary>
        /// See corresponding documentation.
        /// </summary>
        string IOamConnectionExtension.ConnectionTypeName
        {
            get
            {
                return m_connectionType;
            }
        }

        /// <summary>
        /// See corresponding documentation.
        /// </summary>
        int IOamConnectionExtension.Connect()
        {
            DoDisposeCheck();
            return Connect();
        }

        /// <summary>
        /// See corresponding documentation.
        /// </summary>
        int IOamConnectionExtension.Disconnect()
        {
            DoDisposeCheck();
            // Needs a session set by an earlier Connect, otherwise m_omsClientSession is null.
            // Returns 0 when logout succeeds and 1 otherwise, the same codes Connect uses.
            if (m_omsClientSession.Logout(null))
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// See corresponding documentation.
        /// </summary>
        object IServiceProvider.GetService(Type serviceType)
        {
            //Special case, IOmsClientSession implementation will get the session on first request,
            //Prosave runtime depends on this functionality.
            if (serviceType == typeof(IOmsClientSession))
            {
                // This branch runs before the dispose check and calls Connect on every request,
                // replacing the held session; the session is returned whether or not login
                // succeeded.
                Connect();
                return m_omsClientSession;
            }

            DoDisposeCheck();
            // Other services need only a session object; a failed login does not block them.
            if (serviceType == null || !ClientSessionExists())
                return null;

            if (serviceType == typeof(IOamConnectionAbortNotificationExtension))
            {
                return null;//Not supported by SCS driver.
            }
            if (serviceType == typeof(Siemens.Welrator.Hmi.Transfer.InternalDownloadBL.IDownloadChecker))
            {
                // Each request builds a new checker, downloader or post-downloader over the
                // current session.
                return new ScsDownloadChecker(m_omsClientSession);
            }
            if (serviceType == typeof(Siemens.Welrator.Hmi.Transfer.InternalDownloadBL.IDownloader))
            {
                return new ScsDownloader(m_omsClientSession);
            }
            if (serviceType == typeof(Siemens.Welrator.Hmi.Transfer.InternalDownloadBL.IPostDownloader))
            {
                return new ScsPostDownloader(m_omsClientSession);
            }
            return null;
        }

        #region Dispose
        void IDisposable.Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose all resources implementing the IDisposable interface.
        /// </summary>
        /// <param name="disposing">True to dispose all resources, false to only dispose resources
        /// that implement the IDisposable that have external unmanaged external resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls do nothing after the first.
            if (m_disposed)
                return;

            if (disposing)
            {
                // The session is released only on explicit disposal, and a session never created
                // is skipped. The cast needs the session type to implement IDisposable.
                if (m_omsClientSession != null)
                    ((IDisposable)m_omsClientSession).Dispose();
            }

            // Set even when disposing is false, so later calls to Connect or Disconnect through
            // the interface throw ObjectDisposedException.
            m_disposed = true;
        }

        #endregion

        #region private
        /// <summary>
        /// Connects the SCS driver.
        /// </summary>
        /// <returns>OAM success or error</returns>
        private int Connect()
        {
            // Each call fetches a new session from the helper and overwrites the previous
            // reference.
            m_omsClientSession = OmsDownloadConnectionHelper.GetScsClientSession(m_context, "WINCCRT-SCS-ES");
            var releaseManagementService = new ScsToClassicReleaseManagementService(m_context, null, null);
            var rmCallback = new Func<bool>(releaseManagementService.CheckReleaseManagement);
            // Login receives the release management check as a callback; 0 means logged in, 1
            // means login failed.
            if (m_omsClientSession.Login(null, rmCallback))
            {
                m_isLoggedIn = true;
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Checks if the class was already disposed. If that is the case an exception will be thrown.
        /// </summary>
        private void DoDisposeCheck()
        {
            if (m_disposed)
            {
                throw new ObjectDisposedException("HmiScsConnectionExtension", "The connection was already disposed.");
            }
        }

        private bool ClientSessionExists()
        {
            if (m_omsClientSession == null)
                return false;
            return true;
        }
        #endregion
    }
}
