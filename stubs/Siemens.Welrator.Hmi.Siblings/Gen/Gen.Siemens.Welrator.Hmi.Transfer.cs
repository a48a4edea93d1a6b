// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Transfer, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Transfer
{
    public partial interface IProSaveAutomationEx
    {
    }
    public partial class ProSaveAutomationExClass : global::Siemens.Welrator.Hmi.Transfer.ScsFacade.ProSaveAutomationEx, global::Siemens.Welrator.Hmi.Transfer.IProSaveAutomationEx
    {
        public virtual bool ReinitializeXmlConfigFiles(string absoluteTransferFolderPath) { return default; }
        public virtual bool IsCmdSupported(string deviceName, string arg1, ref object argResult) { return default; }
        public virtual bool SetUIMode(int arg0) { return default; }
        public virtual bool ExecuteCmd(string deviceName, string arg1, string deviceLink, string deviceLinkParam, string oSUpdateParams, int arg5, ref object argLcid, ref object argLastError, ref object argOsUpdateLog) { return default; }
        public virtual bool GetLastError(ref object argLastError, ref object argErrorCode, ref object argInternalErrorCode) { return default; }
    }
    public partial class RuntimeInteropServiceWrapper
    {
        public static object GetVariantWrapper(object arg0) { return default; }
        public static long SizeOf(global::System.Type arg0) { return default; }
        public static object PtrToStructure(global::System.IntPtr pBuffer, global::System.Type arg1) { return default; }
    }
}
