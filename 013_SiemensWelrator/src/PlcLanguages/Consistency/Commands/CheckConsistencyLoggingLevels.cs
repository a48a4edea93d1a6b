namespace Siemens.Welrator.PlcLanguages.Consistency.Commands
{
    /// <summary>
    /// This enum represents the logging levels for "Check Consistency" CommandLine harness.
    /// It is used to determine the logging level while calling the commandline interface from registration report.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal enum CheckConsistencyLoggingLevels
    {
        /// <summary>
        /// Ordered from the most to the least output.
        /// </summary>
        LogAll,
        LogErrorsAndWarnings,
        LogErrors,
        /// <summary>
        /// Set to 100 so that it stays apart from the real levels if more are added.
        /// </summary>
        Undefined = 100
    }
}
