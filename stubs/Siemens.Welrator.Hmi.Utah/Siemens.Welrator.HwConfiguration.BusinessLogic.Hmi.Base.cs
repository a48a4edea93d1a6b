// Stand-in: Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base, only the members part 011 uses.
namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base
{
    public partial interface IDeviceProxyMapping
    {
        string GetRldFilenameByCot(object name);
    }
}
