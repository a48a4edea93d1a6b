// Stand-in (generated from the callers in part 011): enum Siemens.Welrator.Hmi.Utah.Device.StartType.
namespace Siemens.Welrator.Hmi.Utah.Device
{
    public enum StartType
    {
        Normal,
        Debugging,
        Runtime,
        TagSimulator,
    }
}
