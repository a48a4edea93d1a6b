// Missing own types (Siemens.Welrator.PlcLanguages.BlockLogic.BlockConsistency): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockConsistency
{
    public partial class BlockInterfaceTimeStampPatcher
    {
        public static dynamic PatchClassicKHPBlockIfNeeded(global::Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock iBlock) { throw new System.NotImplementedException(); }
        public static dynamic CheckClassicKHPBlock(global::Siemens.Welrator.PlcLanguages.BlockLogic.IBlock iBlock) { throw new System.NotImplementedException(); }
    }

}
