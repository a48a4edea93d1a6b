// Stand-in: Siemens.Welrator.Hmi.Global.Common.Services, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Global.Common.Services
{
    public partial interface IMessageOutputResult
    {
        global::Siemens.Automation.CommonServices.FeedbackService.ConfirmationResult ConfirmationResult { get; }
    }
}
