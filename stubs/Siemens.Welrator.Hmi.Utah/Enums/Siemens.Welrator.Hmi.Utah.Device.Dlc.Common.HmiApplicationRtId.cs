// Stand-in (generated from the callers in part 011): enum Siemens.Welrator.Hmi.Utah.Device.Dlc.Common.HmiApplicationRtId.
namespace Siemens.Welrator.Hmi.Utah.Device.Dlc.Common
{
    public enum HmiApplicationRtId
    {
        Unified,
    }
}
