// Stand-in: enum Siemens.Automation.CommonServices.FeedbackService.ConfirmationResult.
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
