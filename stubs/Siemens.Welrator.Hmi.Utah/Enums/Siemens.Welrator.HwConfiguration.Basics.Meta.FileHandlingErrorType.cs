// Stand-in: enum Siemens.Welrator.HwConfiguration.Basics.Meta.FileHandlingErrorType.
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
