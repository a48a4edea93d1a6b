// Stand-in: enum Siemens.Welrator.Hmi.Utah.Common.MessageOutputLevels.
namespace Siemens.Welrator.Hmi.Utah.Common
{
    public enum MessageOutputLevels
    {
        Low,
        Error,
        ErrorTextMessageBox,
    }
}
