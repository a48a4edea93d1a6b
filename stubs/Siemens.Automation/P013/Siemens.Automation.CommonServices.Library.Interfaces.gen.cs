// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.Library.Interfaces): only the members the parts call. // stubgen
namespace Siemens.Automation.CommonServices.Library.Interfaces
{
    public partial class Logger
    {
        public void LogException(string message) { throw new System.NotImplementedException(); }
        public void LogInvalidConnectionState(string failedConnectionPortName) { throw new System.NotImplementedException(); }
        public Logger(object s_ComponentShortId, object logger, bool repair) { }
        public void SetLogger(object logger, bool repair) { throw new System.NotImplementedException(); }
    }

}
