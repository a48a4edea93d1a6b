using System.Collections.Generic;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>
    /// Result of the diff engine (<see cref="BlockCompare.CompleteComparer"/>, <see cref="BlockCompare.SimpleComparer"/>):
    /// the overall return code and the result entries of the edit path.
    /// </summary>
    internal sealed class CompareResult
    {
        /// <summary>
        /// The engine reports Equal/Different; its callers test EqualAndOrdered/Mismatch: the synonyms share one value.
        /// </summary>
        internal enum CompareReturnCodes
        {
            Unknown = 0,
            Equal = 1,
            EqualAndOrdered = Equal,
            Different = 2,
            Mismatch = Different
        }

        public CompareResult()
        {
        }

        public CompareResult(CompareReturnCodes returnCode)
        {
            ReturnCode = returnCode;
        }

        public CompareReturnCodes ReturnCode { get; set; }

        public IList<ResultEntry> Results { get; set; } = new List<ResultEntry>();
    }
}
