namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// The validation result type decides if a wizard can continue the current downlaod action, or if it should include
    /// the items which failed in the validation as errors in the current log
    /// </summary>
    public enum ValidationResultType
    {
        /// <summary>
        /// All items are OK, nothing needs to be checked
        /// </summary>
        Succeed = 0,

        /// <summary>
        /// Some items failed. In the wizard this causes a message dialog, and the items that failed are included in the log as errors
        /// </summary>
        Failed = 1
    }
}
