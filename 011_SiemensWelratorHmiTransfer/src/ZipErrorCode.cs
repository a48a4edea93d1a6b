namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Pack and go error codes
    /// </summary>
    public enum ZipErrorCode
    {
        /// <summary>
        /// No result has been set yet; OK is the success value, and negative values are errors.
        /// </summary>
        None = 0,
        OK = 1,
        Failed = -1,
        CouldNotCreateTargetFile = -2,
        UnauthorizedAccess = -3,
        InvalidPathFormat = -4,
        PathTooLong = -5
    }
}
