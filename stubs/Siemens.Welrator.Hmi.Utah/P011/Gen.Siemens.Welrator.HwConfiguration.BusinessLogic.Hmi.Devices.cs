// Stand-in (generated from the callers in part 011): Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Devices, only the members part 011 uses.
namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Devices
{
    public partial interface IHmiApplicationAccess
    {
        object HmiSwApplicationAttributes { get; }
        object HmiNetworkAttributes { get; }
    }
}
