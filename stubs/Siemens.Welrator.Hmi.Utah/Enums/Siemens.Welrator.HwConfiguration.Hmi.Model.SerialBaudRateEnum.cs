// Stand-in enum of the HMI object model: the members the device proxies name.
namespace Siemens.Welrator.HwConfiguration.Hmi.Model
{
    public enum SerialBaudRateEnum
    {
        // Part 011: read under two names each (same value).
        B9600, s9600 = B9600, B19200, s19200 = B19200, B38400, s38400 = B38400, B57600, s57600 = B57600, B115200, s115200 = B115200,
    }
}
