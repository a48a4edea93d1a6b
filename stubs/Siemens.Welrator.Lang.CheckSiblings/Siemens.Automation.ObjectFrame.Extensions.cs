// Stand-in for sibling PLC-language assemblies (Siemens.Automation.ObjectFrame.Extensions): only the members the parts call.
namespace Siemens.Automation.ObjectFrame.Extensions
{
    public partial class CallUpdateInfo
    {
        public global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.TypeClass CalleeBlockType { get; set; }
        public dynamic NewCalleeNumber { get; set; }
        public ushort OldCalleeNumber { get; set; }
        public CallUpdateInfo(object calleeBlockType, ushort callUpdateTargetFree, object newCalleeNumber) : this(calleeBlockType, (object)callUpdateTargetFree, newCalleeNumber) { }
        public CallUpdateInfo(object calleeBlockType, object oldCalleeNumber, ushort callUpdateTargetFree) : this(calleeBlockType, oldCalleeNumber, (object)callUpdateTargetFree) { }
        public CallUpdateInfo(object blockClass, ushort originalIdxPart, ushort idInPlcLibrary) : this(blockClass, (object)originalIdxPart, (object)idInPlcLibrary) { }
        /// <summary>The calls of the callee class (an FB or FC, by type or block class) with the old number are to call the new number.</summary>
        private CallUpdateInfo(object calleeBlockType, object oldCalleeNumber, object newCalleeNumber)
        {
            string kind = calleeBlockType.ToString().ToUpperInvariant();
            CalleeBlockType = kind == "FB" ? global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.TypeClass.Fb : kind == "FC" ? global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.TypeClass.Fc : global::Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.TypeClass.Undef;
            OldCalleeNumber = System.Convert.ToUInt16(oldCalleeNumber);
            NewCalleeNumber = System.Convert.ToUInt16(newCalleeNumber);
        }
    }

    public partial interface ICallPatcher
    {
        global::System.Collections.Generic.IList<global::Siemens.Automation.CommonServices.Library.BlockInfo> GetCalledBlocks();
        void PatchCall(global::Siemens.Automation.ObjectFrame.Extensions.CallUpdateInfo callUpdateTargetFree);
    }

}
