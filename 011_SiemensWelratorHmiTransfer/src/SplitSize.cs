namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Configurable split sizes
    /// </summary>
    public enum SplitSize
    {
        /// <summary>
        /// no split size configured
        /// </summary>
        none,

        /// <summary>
        /// every file a new disk
        /// </summary>
        disk,

        /// <summary>
        /// 4 MB for mail delivery 
        /// </summary>
        smallMail,

        /// <summary>
        /// 6.3 MB for big mail delivery 
        /// </summary>
        bigMail,

        /// <summary>
        /// 1500 MB USB stick
        /// </summary>
        usbStick
    }
}
