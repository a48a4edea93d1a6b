// Stand-in enum of the HMI object model: the members the device proxies name.
namespace Siemens.Welrator.Hmi.Utah.GraphX
{
    public enum TimeBase
    {
        DeviceSetting,
        Server,
        Local,
        Manual_UTC,
        Manual_LocalTime,
        Ms,
        Ns,
        RTClient,
        UTCTime,
        LocalTime
    }
}
