// Stand-in: enum Siemens.Welrator.HwConfiguration.Hmi.Model.CompileReturnValue.
namespace Siemens.Welrator.HwConfiguration.Hmi.Model
{
    public enum CompileReturnValue
    {
        // Part 011: the result of a compile is read under two names each (same value).
        OK,
        OnlyWarnings,
        AllOK = OK,
        WarningsOccurred = OnlyWarnings,
        Error,
    }
}
