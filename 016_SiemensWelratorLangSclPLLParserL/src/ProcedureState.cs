namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    /// <summary>
    /// Start and end position of procedure
    /// </summary>
    public enum ProcedureState
    {
        /// <summary>
        /// Values of ProcedureList, marking the start and end positions of a procedure.
        /// </summary>
        proc_start = 0,
        proc_end = 1,
    }
}
