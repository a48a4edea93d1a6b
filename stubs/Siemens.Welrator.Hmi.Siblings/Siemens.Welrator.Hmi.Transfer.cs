// Stand-in: Siemens.Welrator.Hmi.Transfer, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Transfer
{
    public enum AddressType
    {
        Ethernet,
        Routing,
    }
    public partial class RuntimeInteropServiceWrapper
    {
        public static object GetVariantWrapper(object arg0) { return default; }
        public static long SizeOf(global::System.Type arg0) { return default; }
        public static object PtrToStructure(global::System.IntPtr pBuffer, global::System.Type arg1) { return default; }
    }
    public partial class SmartTransferProxy : global::Siemens.Automation.CommonServices.FeedbackService.ITransferProxy
    {
        public virtual event global::System.Action<string, bool> NewProgressText;
        public virtual event global::System.Action<int> NewProgressValue;
        public virtual event global::System.Action TransferFinished;
        public virtual event global::System.Action<global::Siemens.Welrator.Hmi.Transfer.TAnimation> NewAnimation;
    }
    public partial class TAnimation
    {
    }
}
