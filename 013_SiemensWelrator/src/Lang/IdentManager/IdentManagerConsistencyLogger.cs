// Own types of the part (Siemens.Welrator.Lang.IdentManager): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager
{
    public partial class IdentManagerConsistencyLogger : global::Siemens.Welrator.PlcLanguages.Consistency.ConsistencyLoggerBase, global::Siemens.Welrator.Lang.IdentManager.DOL.IdentBl.IIdentManagerConsistencyLogger
    {
        /// <summary>
        /// Hands the message provider and the log service to ConsistencyLoggerBase. Every method
        /// below then logs through the base class's Log, passing a message id, a MessageContext and
        /// the values to show.
        /// </summary>
        public IdentManagerConsistencyLogger(global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyMessageProvider messageProvider, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyLogger logService) : base(messageProvider, logService) { }

        /// <summary>
        /// Each check method shares one message id with its repair counterpart; only the context
        /// differs, Check for the error found and Repair for the repair done. For example,
        /// LogCheckError_SymbolInformationRequested(3, 5) logs id 90 under Check with 3 and 5.
        /// </summary>
        public void LogCheckError_SymbolInformationRequested(int current, int onBlock) { Log(SymbolInformationRequestedId, global::Siemens.Welrator.PlcLanguages.Consistency.MessageContext.Check, current, onBlock); }
        public void LogCheckError_SymbolInformationPath(int current, int onBlock) { Log(SymbolInformationPathId, global::Siemens.Welrator.PlcLanguages.Consistency.MessageContext.Check, current, onBlock); }
        public void LogRepairSuccess_SymbolInformationRequested(int current, int onBlock) { Log(SymbolInformationRequestedId, global::Siemens.Welrator.PlcLanguages.Consistency.MessageContext.Repair, current, onBlock); }
        public void LogRepairSuccess_SymbolInformationPath(int current, int onBlock) { Log(SymbolInformationPathId, global::Siemens.Welrator.PlcLanguages.Consistency.MessageContext.Repair, current, onBlock); }

        /// <summary>
        /// The values reach Log in parameter order, and that order differs between the two pairs:
        /// the missing back reference passes refId first, while the obsolete one passes sourceRefId
        /// first.
        /// </summary>
        public void LogCheckError_MissingBackReference(int refId, int sourceRefId) { Log(MissingBackReferenceId, global::Siemens.Welrator.PlcLanguages.Consistency.MessageContext.Check, refId, sourceRefId); }
        public void LogRepairSuccess_MissingBackReference(int refId, int sourceRefId) { Log(MissingBackReferenceId, global::Siemens.Welrator.PlcLanguages.Consistency.MessageContext.Repair, refId, sourceRefId); }
        public void LogCheckError_ObsoleteBackReference(int sourceRefId, int refId) { Log(ObsoleteBackReferenceId, global::Siemens.Welrator.PlcLanguages.Consistency.MessageContext.Check, sourceRefId, refId); }
        public void LogRepairSuccess_ObsoleteBackReference(int sourceRefId, int refId) { Log(ObsoleteBackReferenceId, global::Siemens.Welrator.PlcLanguages.Consistency.MessageContext.Repair, sourceRefId, refId); }
        /// <summary>
        /// Has no repair counterpart, and it passes a display string instead of a second number.
        /// </summary>
        public void LogCheckError_LibraryTypeInterfaceAccessWithoutMember(int refId, string display) { Log(LibraryTypeInterfaceAccessId, global::Siemens.Welrator.PlcLanguages.Consistency.MessageContext.Check, refId, display); }

        /// <summary>
        /// The five ids 90 to 94 are distinct, so each kind of finding keeps its own message
        /// whatever its context.
        /// </summary>
        private const int SymbolInformationRequestedId = 90, SymbolInformationPathId = 91, MissingBackReferenceId = 92, ObsoleteBackReferenceId = 93, LibraryTypeInterfaceAccessId = 94;
    }

}
