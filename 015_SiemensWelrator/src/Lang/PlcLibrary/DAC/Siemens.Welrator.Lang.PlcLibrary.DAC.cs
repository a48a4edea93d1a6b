// Own types of the part (Siemens.Welrator.Lang.PlcLibrary.DAC): only the members the parts call.
namespace Siemens.Welrator.Lang.PlcLibrary.DAC
{
    public partial class LookupByLibObject : global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.LookupCriteria
    {
        public dynamic LibElement { get; set; }
        public global::Siemens.Automation.ObjectFrame.ICoreObject InstructionOrProxyOrLibElement { get; set; }
    }

}

namespace Siemens.Welrator.Lang.Model.Blocks
{
    /// <summary>The model type all blocks derive from (code blocks, data blocks, data types).</summary>
    public partial class GeneralBlockSourceData
    {
        public const string FullName = "Siemens.Welrator.Lang.Model.Blocks.GeneralBlockSourceData";
    }
}
