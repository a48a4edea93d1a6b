namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    /// <summary>
    /// This interface contains method that shall be used to report syntax error and semantic error
    /// during parsing.
    /// </summary>
    public interface IParserError : ISyntaxError, ISemanticError
    {
        /// <summary>
        /// Switch for logging of semantic errors and warnings; it is settable, so reporting can be
        /// turned off during a pass.
        /// </summary>
        bool LogSemanticErrorsOrWarnings { get; set; }

        /// <summary>
        /// Settable result store that reported messages are written to.
        /// </summary>
        ISclParserResult ParserResult { get; set; }
    }
}
