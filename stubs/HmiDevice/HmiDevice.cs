// Stand-in for the host's HMI device object (HmiDevice, HmiDeviceBase), compiled into the 005 device assembly itself:
// the shared stand-in project holds a namespace of the same full name for part 011.
namespace Siemens.Welrator.Hmi.Utah.Device
{
    public partial class HmiDeviceBase : Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject
    {
    }

    public partial class HmiDevice : HmiDeviceBase
    {
    }
}
