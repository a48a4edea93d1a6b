// Stand-in: Siemens.Automation.CommonServices.FeedbackService, only the members part 011 uses.
namespace Siemens.Automation.CommonServices.FeedbackService
{
    public partial interface ILoadCommandExtension
    {
        int JobId4BackgroundJobs { get; }
    }
    public partial interface IMessageCellUISimple
    {
    }
    public partial class MessageCellUISimple : global::Siemens.Automation.CommonServices.FeedbackService.IMessageCellUISimple
    {
        public MessageCellUISimple() { }
        public MessageCellUISimple(object linkToHelpData, string location, string fullName) { }
    }
    public partial class ProcessStateEventArgs
    {
        public virtual global::Siemens.Automation.Basics.Browsing.ProcessState ProcessState { get; set; }
    }
}
