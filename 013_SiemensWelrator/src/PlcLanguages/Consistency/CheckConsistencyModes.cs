namespace Siemens.Welrator.PlcLanguages.Consistency
{
    /// <summary>
    /// This enum represents the different modes in which consistency check has to be performed.
    /// </summary>
    public enum CheckConsistencyModes
    {
        /// <summary>
        /// Zero is the default value, so a mode that was never set reads as Undefined. The members
        /// that follow get implicit values 1 to 10, so inserting a member in the middle changes
        /// those values.
        /// </summary>
        Undefined = 0x0,
        /// <summary>
        /// This enum is used to check consistency for IEC PLC blocks in the SPL Object.
        /// This is a sub-enum of CheckConsistencyModes class.
        /// </summary>
        IECPLCheckConsistency,
        /// <summary>
        /// This enum is used to check consistency for ProgramerEditor declaration.
        /// This is a sub-enum of CheckConsistencyModes class.
        /// </summary>
        PECheckConsistency,
        /// <summary>
        /// This enum represents the different checks which are performed within SCLPLC / STLPLC compiles.
        /// This is a sub enum of CheckConsistencyModes class.
        /// </summary>
        CheckOnCompile,
        /// <summary>
        /// This enum represents the different checks which are performed within Editor flush modes.
        /// This is a sub enum of CheckConsistencyModes class.
        /// </summary>
        CheckOnFlush,
        /// <summary>
        /// This enum represents the different checks which are performed while running make.
        /// This is a sub enum of CheckConsistencyModes class.
        /// </summary>
        CheckOnMake,      
        /// <summary>
        /// This enum represents the different checks which are performed while running migration.
        /// This is a sub enum of CheckConsistencyModes class.
        /// </summary>
        CheckOnMigrate,
        /// <summary>
        /// This enum represents the different checks which are performed while running upgrade.
        /// This is a sub enum of CheckConsistencyModes class.
        /// </summary>
        CheckOnUpgrade,
        /// <summary>
        /// This enum represents the different checks which are performed while running transaction.
        /// This is a sub enum of CheckConsistencyModes class.
        /// </summary>
        CheckOnTransaction,
        /// <summary>
        /// This enum represents the different checks which are performed while running transaction. Multi object checks are performed.
        /// This is a sub enum of CheckConsistencyModes class.
        /// </summary>
        MultiObjectCheckOnTransaction
    }
}
