namespace Siemens.Welrator.Lang.Consistency.STL.Logger {
    using Siemens.Welrator.PlcLanguages.Consistency;
    using Siemens.Welrator.PlcLanguages.BlockLogic;

    /// <summary>
    /// Logs findings from checking and repairing STL block logic. Each method writes one fixed
    /// message number in a fixed context.
    /// </summary>
    public interface IBLCheckAndRepairLogger {
        /// <summary>
        /// Writes a log entry for a general error found during the block parsing.<br/>
        /// Locating the error is attempted.
        /// </summary>
        /// <param name="display">the name of the block that is affected.</param>
        void LogCheckError_ImplementationDetails_MissingImplementation(
            string display, 
            int refId, int netId, int 
            uid, 
            ICompileUnit compileUnit);

        /// <summary>
        /// Writes a log entry for a general error found during the block parsing.<br/>
        /// Locating the error is attempted.
        /// </summary>
        /// <param name="display">the name of the block that is affected.</param>
        /// <param name="whichData">Link (e.g. for link data check)</param>
        void LogCheckError_ImplementationDetails_MissingData(
            string display, 
            int refId, 
            string whichData, 
            int netId, 
            int uid, 
            ICompileUnit compileUnit);

        void LogCheckSTLXRefError(ICompileUnit compileUnit, int uid, string message);

        void LogRepairSTLXRef(ICompileUnit compileUnit, int uid, string message);

        void LogCheckSTLXRefWarning(ICompileUnit compileUnit, int uid, string message);

        void LogGetBlockNameIsNoInstruction(ICompileUnit compileUnit, string uid);

        void LogUnexpectedStlXmlVersionError(ICompileUnit compileUnit);

        void LogCheckTemplateValues(ICompileUnit compileUnit, int uid, string message);

        void LogRepairTemplateValues(ICompileUnit compileUnit, int uid, string message);

        void LogGlobalAccessCheckError(string globalAccessName, int compileUnitNumber, int identBlockNr, uint identBlockOffset, int diBlockNr, int diBlockOffset);
        void LogGlobalAccessCheckNotExecuted(string details);
        void LogInformativeGlobalAccessCheckNotExecuted();

        void ReportSuccess();
    }

    internal class BLCheckAndRepairLogger : ConsistencyLoggerBase, IBLCheckAndRepairLogger {
        #region ctor

        public BLCheckAndRepairLogger(IConsistencyMessageProvider messageProvider, ICheckConsistencyLogger logService)
            : base(messageProvider, logService) { }

        /// <summary>
        /// Writes a log entry for a general error found during the block parsing.<br/>
        /// Locating the error is attempted.
        /// </summary>
        /// <param name="display">the name of the block that is affected.</param>
        public void LogCheckError_ImplementationDetails_MissingImplementation(
            string display, 
            int refId, 
            int netId, 
            int uid, 
            ICompileUnit compileUnit) {
            // Without a compile unit, the entry carries no navigation target. The argument order
            // display, refId, netId, uid feeds the message's placeholders.
            Log(
                256, 
                MessageContext.CreationCheck, 
                compileUnit == null ? null : GetLocationNavigatorForOpenCompileUnitElementInEditor(compileUnit, uid), 
                display, refId, netId, uid);
        }

        /// <summary>
        /// Writes a log entry for a general error found during the block parsing.<br/>
        /// Locating the error is attempted.
        /// </summary>
        /// <param name="display">the name of the block that is affected.</param>
        /// <param name="whichData">Link (e.g. for link data check)</param>
        public void LogCheckError_ImplementationDetails_MissingData(
            string display, 
            int refId, 
            string whichData, 
            int netId, 
            int uid, 
            ICompileUnit compileUnit) {
            // whichData is passed second here, although it is the third parameter.
            Log(
                257, 
                MessageContext.CreationCheck, 
                compileUnit == null ? null : GetLocationNavigatorForOpenCompileUnitElementInEditor(compileUnit, uid), 
                display, whichData, refId, netId, uid);
        }

        /// <summary>
        /// Check errors and repairs of cross references share message 258 and differ only in
        /// context.
        /// </summary>
        public void LogCheckSTLXRefError(ICompileUnit compileUnit, int uid, string message) {
            Log(258, MessageContext.CreationCheck, GetLocationNavigatorForOpenCompileUnitElementInEditor(compileUnit, uid), message);
        }

        public void LogRepairSTLXRef(ICompileUnit compileUnit, int uid, string message) {
            Log(258, MessageContext.Repair, GetLocationNavigatorForOpenCompileUnitElementInEditor(compileUnit, uid), message);
        }

        public void LogCheckSTLXRefWarning(ICompileUnit compileUnit, int uid, string message) {
            Log(260, MessageContext.CreationCheck, GetLocationNavigatorForOpenCompileUnitElementInEditor(compileUnit, uid), message);
        }


        /// <summary>
        /// uid arrives as text. When it does not parse as int, navigation targets element 0, e.g.
        /// "x1" navigates to 0 but is still logged as "x1".
        /// </summary>
        public void LogGetBlockNameIsNoInstruction(ICompileUnit compileUnit, string uid) {
            int odid;
            if (!int.TryParse(uid, out odid)) {
                odid = default(int);
            }

            Log(259, MessageContext.CreationCheck, GetLocationNavigatorForOpenCompileUnitElementInEditor(compileUnit, odid), uid);
        }


        public void LogUnexpectedStlXmlVersionError(ICompileUnit compileUnit) {
            // Navigates to element 0. compileUnit must not be null because RefID is read.
            Log(51, MessageContext.CreationCheck, GetLocationNavigatorForOpenCompileUnitElementInEditor(compileUnit, 0), compileUnit.RefID);
        }

        public void LogCheckTemplateValues(ICompileUnit compileUnit, int uid, string message) {
            Log(512, MessageContext.CreationCheck, GetLocationNavigatorForOpenCompileUnitElementInEditor(compileUnit, uid), message);
        }

        public void LogRepairTemplateValues(ICompileUnit compileUnit, int uid, string message) {
            Log(512, MessageContext.CreationCheck, GetLocationNavigatorForOpenCompileUnitElementInEditor(compileUnit, uid), message);
        }

        public void LogGlobalAccessCheckError(string globalAccessName, int compileUnitNumber, int identBlockNr, uint identBlockOffset, int diBlockNr, int diBlockOffset) {
            // Global access messages carry no location navigator.
            Log(52, MessageContext.CreationCheck, globalAccessName, compileUnitNumber, identBlockNr, identBlockOffset, diBlockNr, diBlockOffset);
        }

        public void LogGlobalAccessCheckNotExecuted(string details) {
            Log(53, MessageContext.CreationCheck, details);
        }

        public void LogInformativeGlobalAccessCheckNotExecuted() {
            Log(54, MessageContext.CreationCheck);
        }

        public void ReportSuccess() {
            // Passes null to the base ReportSuccess.
            ReportSuccess(null);
        }
        #endregion
    }
}
