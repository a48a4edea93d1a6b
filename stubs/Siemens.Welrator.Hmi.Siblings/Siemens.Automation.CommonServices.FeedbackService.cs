// Stand-in: Siemens.Automation.CommonServices.FeedbackService, only the members part 011 uses.
namespace Siemens.Automation.CommonServices.FeedbackService
{
    public partial interface ITransferProxy
    {
        global::Siemens.Welrator.Hmi.Transfer.NewMessageBoxHandler NewMessageBox { get; set; }
        event global::System.Action<string, bool> NewProgressText;
        event global::System.Action<int> NewProgressValue;
        event global::System.Action TransferFinished;
    }
}
