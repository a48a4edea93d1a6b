// Stand-in (generated from the callers in part 011): enum Siemens.Welrator.HwConfiguration.Basics.Meta.FileHandlingErrorType.
namespace Siemens.Welrator.HwConfiguration.Basics.Meta
{
    public enum FileHandlingErrorType
    {
        UserAbortAction,
        FileNotFound,
        DirectoryNotFound,
        AccessViolation,
        IOError,
    }
}
