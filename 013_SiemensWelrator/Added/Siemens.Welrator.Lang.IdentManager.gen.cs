// Missing own types (Siemens.Welrator.Lang.IdentManager): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.IdentManager
{
    public partial class IdentManagerConsistencyLogger : global::Siemens.Welrator.PlcLanguages.Consistency.ConsistencyLoggerBase
    {
        public IdentManagerConsistencyLogger(global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyMessageProvider messageProvider, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyLogger logService) : base(messageProvider, logService) { }
    }

}
