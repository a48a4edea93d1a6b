// Stand-in: enum Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base.DeltaOnlineLoad.DeltaOnlineLoadUserResponse.
namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base.DeltaOnlineLoad
{
    public enum DeltaOnlineLoadUserResponse
    {
        RejectAndReset,
    }
}
