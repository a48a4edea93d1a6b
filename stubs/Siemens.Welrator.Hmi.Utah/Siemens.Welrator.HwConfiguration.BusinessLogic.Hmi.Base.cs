// Stand-in (generated from the callers in part 011): Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base, only the members part 011 uses.
namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base
{
    public partial interface IDeviceProxyMapping
    {
        string GetRldFilenameByCot(object name);
    }
}
