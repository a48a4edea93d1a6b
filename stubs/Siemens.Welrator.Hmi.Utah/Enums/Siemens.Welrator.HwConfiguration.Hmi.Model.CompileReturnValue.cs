// Stand-in (generated from the callers in part 011): enum Siemens.Welrator.HwConfiguration.Hmi.Model.CompileReturnValue.
namespace Siemens.Welrator.HwConfiguration.Hmi.Model
{
    public enum CompileReturnValue
    {
        OK,
        OnlyWarnings,
        AllOK,
        WarningsOccurred,
        Error,
    }
}
