// Stand-in for sibling PLC-language assemblies (Siemens.Automation.ObjectFrame.Extensions): only the members the parts call. // stubgen
namespace Siemens.Automation.ObjectFrame.Extensions
{
    public partial class CallUpdateInfo
    {
        public global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.TypeClass CalleeBlockType { get; set; }
        public dynamic NewCalleeNumber { get; set; }
        public ushort OldCalleeNumber { get; set; }
        public CallUpdateInfo(object calleeBlockType, ushort callUpdateTargetFree, object newCalleeNumber) { }
        public CallUpdateInfo(object calleeBlockType, object oldCalleeNumber, ushort callUpdateTargetFree) { }
        public CallUpdateInfo(object blockClass, ushort originalIdxPart, ushort idInPlcLibrary) { }
    }

    public partial interface ICallPatcher
    {
        global::System.Collections.Generic.IList<global::Siemens.Automation.CommonServices.Library.BlockInfo> GetCalledBlocks();
        void PatchCall(global::Siemens.Automation.ObjectFrame.Extensions.CallUpdateInfo callUpdateTargetFree);
    }

}
