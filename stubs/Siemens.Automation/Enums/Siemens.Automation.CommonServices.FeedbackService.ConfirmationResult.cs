// Stand-in (generated from the callers in part 011): enum Siemens.Automation.CommonServices.FeedbackService.ConfirmationResult.
namespace Siemens.Automation.CommonServices.FeedbackService
{
    public enum ConfirmationResult
    {
        No,
        Cancel,
        Yes,
        Restart,
        Abort,
        Ok,
    }
}
