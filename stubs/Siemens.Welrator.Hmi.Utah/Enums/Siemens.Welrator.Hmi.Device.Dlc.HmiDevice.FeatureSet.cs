// Stand-in (generated from the callers in part 011): enum Siemens.Welrator.Hmi.Device.Dlc.HmiDevice.FeatureSet.
namespace Siemens.Welrator.Hmi.Device.Dlc.HmiDevice
{
    public enum FeatureSet
    {
        Current,
    }
}
