// Missing own types (Siemens.Welrator.Lang.IdentManager): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.IdentManager
{
    public partial class IdentManagerConsistencyLogger : global::Siemens.Welrator.PlcLanguages.Consistency.ConsistencyLoggerBase, global::Siemens.Welrator.Lang.IdentManager.DOL.IdentBl.IIdentManagerConsistencyLogger
    {
        public IdentManagerConsistencyLogger(global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyMessageProvider messageProvider, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyLogger logService) : base(messageProvider, logService) { }

        public void LogCheckError_SymbolInformationRequested(int current, int onBlock) { Log(SymbolInformationRequestedId, global::Siemens.Welrator.PlcLanguages.Consistency.MessageContext.Check, current, onBlock); }
        public void LogCheckError_SymbolInformationPath(int current, int onBlock) { Log(SymbolInformationPathId, global::Siemens.Welrator.PlcLanguages.Consistency.MessageContext.Check, current, onBlock); }
        public void LogRepairSuccess_SymbolInformationRequested(int current, int onBlock) { Log(SymbolInformationRequestedId, global::Siemens.Welrator.PlcLanguages.Consistency.MessageContext.Repair, current, onBlock); }
        public void LogRepairSuccess_SymbolInformationPath(int current, int onBlock) { Log(SymbolInformationPathId, global::Siemens.Welrator.PlcLanguages.Consistency.MessageContext.Repair, current, onBlock); }

        private const int SymbolInformationRequestedId = 90, SymbolInformationPathId = 91;
    }

}
