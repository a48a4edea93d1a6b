namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    /// <summary>
    /// define different ways to connect device.
    /// </summary>
    public enum EthernetMode
    {
        /// <summary>
        /// specify the IP address manually.
        /// </summary>
        ConfiguredIP,
        /// <summary>
        /// browse to other IP address.
        /// </summary>
        OtherIP,
        /// <summary>
        /// input the device name directly.
        /// </summary>
        ComputerName
    }
}
