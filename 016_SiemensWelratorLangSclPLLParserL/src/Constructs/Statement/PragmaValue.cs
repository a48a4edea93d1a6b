// ReSharper disable once CheckNamespace
namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
    /// <summary>
    /// Values for MARKER_OFF, SYNTHETIC_OFF etc.
    /// </summary>
    internal enum PragmaValue
    {
        /// <summary>
        /// Starts at 1, so a zero value means neither ON nor OFF.
        /// </summary>
        ON = 1, // $ON or $ = $TRUE
        OFF = 2,
    }
}
