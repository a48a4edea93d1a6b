namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    // ReSharper disable once InconsistentNaming
    public enum ESLanguageLevel
    {
        /// <summary>
        /// Values equal the major version number, so levels can be compared numerically.
        /// </summary>
        None = 0,
        V2 = 2,
        V11 = 11,
        V12 = 12,
        V13 = 13,
        V14 = 14,
        V15 = 15,
        /// <summary>
        /// Kept well above real versions so that any numeric comparison lets it pass.
        /// </summary>
        V99 = 99, // Allows all constructs which goes beyond any schema version (alias for undefined)
    };
}
