/*
 * Reads a single attribute of a remote object through the OMS client session, returns it as a
 * string, and hands the given message handler to the session lookup.
 */
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;

namespace Siemens.Welrator.Hmi.Transfer
{
    internal class MaintenanceCommon
    {
        #region Private Fields

        private IOmsClientSession m_omsClientSession;
        private IMessageHandler m_messageHandler;

        #endregion Private Fields

        #region Public Constructors

        public MaintenanceCommon(IOmsClientSession omsClientSession, IMessageHandler messageHandler)
        {
            m_omsClientSession = omsClientSession;
            m_messageHandler = messageHandler;
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Returns an empty string in every failure case: no client session, a failed remote read,
        /// or a value that cannot be converted. Callers therefore cannot tell a failure from a
        /// genuinely empty value. The object count is passed by ref and not used afterwards.
        /// </summary>
        public string GetVariableRemote(Rid rid, Aid aid)
        {
            Value value = new Value();
            int maintenanceObjectCount = -1;
            ClientSession clientSession = GetClientSession();

            if (clientSession != null)
            {
                if (clientSession.GetVariableRemote(rid, aid, ref value, ref maintenanceObjectCount).Succeeded)
                {
                    string variableValue = string.Empty;
                    if (value.GetValue(ref variableValue).Succeeded)
                    {
                        return variableValue;
                    }
                }
            }
            return string.Empty;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Returns null when TryGetClientSession returns false; the message handler is passed along
        /// to that call.
        /// </summary>
        private ClientSession GetClientSession()
        {
            ClientSession clientSource;
            if (m_omsClientSession.TryGetClientSession(out clientSource, m_messageHandler))
            {
                return clientSource;
            }
            return null;
        }

        #endregion Private Methods
    }
}
