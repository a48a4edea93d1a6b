// Stand-in (generated from the callers in part 011): enum Siemens.Welrator.Hmi.Utah.Device.DeviceData.
namespace Siemens.Welrator.Hmi.Utah.Device
{
    public enum DeviceData
    {
        DeviceItems,
        FullName,
    }
}
