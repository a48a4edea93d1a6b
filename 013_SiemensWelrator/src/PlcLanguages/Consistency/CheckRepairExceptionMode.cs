namespace Siemens.Welrator.PlcLanguages.Consistency
{
    /// <summary>
    /// Tells where a check or repair failed: during the applicability test, at low level, or at
    /// high level, and whether it was checking or repairing.
    /// </summary>
    public enum CheckRepairExceptionMode
    {
        /// <summary>
        /// Represents a issue while checking if a check or repair task is applicable to a given spl object.
        /// </summary>
        CanDo,

        /// <summary>
        /// Represents a issue while performing a low level consistency check for a given spl object.
        /// </summary>
        LowLevelCheck,

        /// <summary>
        /// Represents a issue while performing a low level consistency repair for a given spl object.
        /// </summary>
        LowLevelRepair,

        /// <summary>
        /// Represents a issue while performing a high level consistency check for a given spl object.
        /// </summary>
        HighLevelCheck,

        /// <summary>
        /// Represents a issue while performing a hight level consistency repair for a given spl object.
        /// </summary>
        HighLevelRepair
    }
}
