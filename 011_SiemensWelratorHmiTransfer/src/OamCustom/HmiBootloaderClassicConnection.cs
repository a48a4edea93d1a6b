/*
 * Connection extension that only carries a connection type name: Connect and Disconnect report 0
 * without performing any work, and it offers no services.
 */
namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    using Siemens.Automation.OnlineAccess.OnlineInterface;
    using Siemens.Automation.OnlineAccess.OnlineInterface.Custom;
    using System;

    #region Connection point
    internal class HmiBootloaderClassicConnection : IOamConnectionExtension, IServiceProvider
    {
        #region Ctor
        /// <summary>
        /// The connection type is stored as given and returned unchanged by ConnectionTypeName.
        /// </summary>
        public HmiBootloaderClassicConnection(string connectionType)
        {
            this.m_connectionType = connectionType;
        }
        #endregion

        #region IOamConnectionExtension Members
        int IOamConnectionExtension.Connect()
        {
            return 0;
        }

        int IOamConnectionExtension.Disconnect()
        {
            return 0;
        }

        string IOamConnectionExtension.ConnectionTypeName
        {
            get
            {
                return this.m_connectionType;
            }
        }
        #endregion

        #region IServiceProvider Members

        object IServiceProvider.GetService(Type serviceType)
        {
            return null;
        }
        #endregion
        private string m_connectionType;
    }
    #endregion
}
