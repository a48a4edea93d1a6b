using Siemens.Welrator.PlcLanguages.BlockLogic;
namespace Siemens.Welrator.Lang.Consistency.STL.Logger
{
    // ReSharper disable once InconsistentNaming
    internal interface IBLCheckAndRepairLogger
    {
        /// <summary>
        /// refId, netId and uid locate the faulty node inside the compile unit.
        /// </summary>
        void LogCheckError_ImplementationDetails_MissingImplementation(string display, int refId, int netId, int uid, ICompileUnit compileUnit);

        void LogCheckError_ImplementationDetails_MissingData(string display, int refId, string whichData, int netId, int uid, ICompileUnit compileUnit);

        /// <summary>
        /// Cross-reference issues come as an error, a warning or a repair, each tied to a node uid.
        /// </summary>
        void LogCheckSTLXRefError(ICompileUnit compileUnit, int uid, string message);

        void LogCheckSTLXRefWarning(ICompileUnit compileUnit, int uid, string message);

        void LogRepairSTLXRef(ICompileUnit compileUnit, int uid, string message);

        /// <summary>
        /// Log that the issue occured in the get block name method of textual representation.
        /// This is a issue with the S7 standard block consistency.
        /// </summary>
        /// <param name="compileUnit">The compile unit where this occured.</param>
        /// <param name="uid">uid of the concerned node.</param>
        void LogGetBlockNameIsNoInstruction(ICompileUnit compileUnit, string uid);

        void ReportSuccess();     
        
        void LogUnexpectedStlXmlVersionError(ICompileUnit compileUnit);

        void LogCheckTemplateValues(ICompileUnit compileUnit, int uid, string message);
        void LogRepairTemplateValues(ICompileUnit compileUnit, int uid, string message);
        /// <summary>
        /// identBlockOffset is unsigned while diBlockOffset is signed. Callers must pass the
        /// matching types.
        /// </summary>
        void LogGlobalAccessCheckError(string globalAccessName, int compileUnitNumber, int identBlockNr, uint identBlockOffset, int diBlockNr, int diBlockOffset);
        /// <summary>
        /// Two variants exist: this one carries details, and the informative one takes no
        /// arguments.
        /// </summary>
        void LogGlobalAccessCheckNotExecuted(string details);
        void LogInformativeGlobalAccessCheckNotExecuted();
    }
}
