// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Transfer.TransferProxies, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Transfer.TransferProxies
{
    public enum ConfirmationResult
    {
        Cancel,
        No,
        Yes,
        Restart,
    }
    public partial class enTrCeResult
    {
        public static global::Siemens.Welrator.Hmi.Transfer.TransferProxies.enTrCeResult eMakeHmiresultNoOstransferCurrentos { get; set; }
    }
    public enum ErrorCodeLocal
    {
        ERR_OS_INCOMPATIBLE,
    }
    public partial interface ILoadCommandExtension
    {
        int JobId4BackgroundJobs { get; }
    }
    public partial interface IMessageCellUISimple
    {
    }
    public partial interface ITransferProxy
    {
        event global::System.Func<string, string, global::Siemens.Welrator.Hmi.Transfer.TransferProxies.enTrCeResult, int, int, int> NewMessageBox;
        event global::System.Action<string, bool> NewProgressText;
        event global::System.Action<int> NewProgressValue;
        event global::System.Action TransferFinished;
    }
    public partial class MessageCellUISimple : global::Siemens.Welrator.Hmi.Transfer.TransferProxies.IMessageCellUISimple
    {
        public MessageCellUISimple() { }
        public MessageCellUISimple(object linkToHelpData, string location, string fullName) { }
    }
    public partial class ProcessStateEventArgs
    {
        public virtual object ProcessState { get; set; }
    }
    public partial class ProcessStateEventHandler
    {
        public ProcessStateEventHandler() { }
        public ProcessStateEventHandler(object onProcessStateChangedEvent) { }
    }
}
