// Stand-in (part 014): engineering host framework; only the members part 014 calls.
namespace Siemens.Automation.Basics
{
    public enum CommandReturnCodes
    {
        CommandDenied,
        UnhandledException,
        RuntimeError,
        Error,
        DoNotProcess,
        Ok,
        // The same success under the names its callers use.
        noerror = Ok,
        eOk = Ok,
        Success,
        OK,
        COULD_NOT_HANDLE_COMMAND,
        FAIL,
        Completed,
        Aborted,
        COMMAND_NOT_IMPLEMENTED,
        INVALID_PARAMETERS,
        SUCCESS,
        Failure,
        Succeeded,
        ExecutionDenied,
        Successful,
        InvalidParameters,
        UnknownError,
        NoProcessingTarget,
        Failed,
    }
}
