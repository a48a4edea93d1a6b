// Stand-in (generated from the callers in part 011): enum Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base.DeltaOnlineLoad.DeltaOnlineLoadUserResponse.
namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base.DeltaOnlineLoad
{
    public enum DeltaOnlineLoadUserResponse
    {
        RejectAndReset,
    }
}
