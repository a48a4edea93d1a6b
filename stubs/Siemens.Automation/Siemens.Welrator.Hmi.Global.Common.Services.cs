// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Global.Common.Services, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Global.Common.Services
{
    public partial interface IMessageOutputResult
    {
        global::Siemens.Automation.CommonServices.FeedbackService.ConfirmationResult ConfirmationResult { get; }
    }
}
