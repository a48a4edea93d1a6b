// Stand-in (generated from the callers in part 011): enum Siemens.Welrator.HwConfiguration.Model.DeviceItemData.
namespace Siemens.Welrator.HwConfiguration.Model
{
    public enum DeviceItemData
    {
        DeviceItemNodes,
    }
}
