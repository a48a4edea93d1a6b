// Stand-in: enum Siemens.Welrator.Hmi.Utah.Device.StartType.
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
