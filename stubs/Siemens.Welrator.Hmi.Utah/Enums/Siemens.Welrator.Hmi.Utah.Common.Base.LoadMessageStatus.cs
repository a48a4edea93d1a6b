// Stand-in: enum Siemens.Welrator.Hmi.Utah.Common.Base.LoadMessageStatus.
namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    public enum LoadMessageStatus
    {
        Finished,
        Stopped,
        Interrupted,
        red_Related,
        yellow_Related,
        green,
    }
}
