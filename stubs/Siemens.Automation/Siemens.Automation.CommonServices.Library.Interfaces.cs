// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.Library.Interfaces): only the members the parts call.
namespace Siemens.Automation.CommonServices.Library.Interfaces
{
    public partial class Logger
    {
        private object m_MessageProvider;
        private object m_Logger;

        /// <summary>Whether the checks that log here repair what they find.</summary>
        public bool Repair { get; private set; }

        /// <summary>Logs the message of an exception that stopped a check as an error of the check.</summary>
        public void LogException(string message) { ((dynamic)m_Logger).LogException(message); }
        /// <summary>Logs, as an error of the check, the connections of the block that the transaction checks found invalid.</summary>
        public void LogInvalidConnectionState(string failedConnectionPortName) { ((dynamic)m_Logger).LogException("Invalid connection state: " + failedConnectionPortName); }
        public Logger(object messageProvider, object logger, bool repair) { m_MessageProvider = messageProvider; SetLogger(logger, repair); }
        /// <summary>The checks log to another run's logger.</summary>
        public void SetLogger(object logger, bool repair) { m_Logger = logger; Repair = repair; }
    }

}
