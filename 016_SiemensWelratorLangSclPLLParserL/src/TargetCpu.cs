namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    /// <summary>
    /// Automation system like S7-300, S7-400 or S7-1200, S7-1500 is called <c>Target CPU</c>. 
    /// A <c>DataBlock</c>, source files in S7-Toolchain are designed for this specific <c>CPU</c>.
    /// </summary>
    public enum TargetCpu
    {
        /// <summary>
        /// Values are explicit; do not reorder.
        /// </summary>
        AS300400 = 0, // S7-300, S7-400
        AS1200 = 1, // S7-1200
        AS1500 = 2, // S7-1500
        AS999999999 = 3, // no type list: ends in the assertion in GetSCLTypeNodes
        AS200 = 4, // S7-200: no SCL type list
        S7400 = AS300400,
        Classic = AS300400,
        S7_1200 = AS1200,
        PLC_S5 = 5, // S5: no SCL type list
    };
}
