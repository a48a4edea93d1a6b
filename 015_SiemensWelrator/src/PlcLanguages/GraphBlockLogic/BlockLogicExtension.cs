// Missing own types (Siemens.Welrator.PlcLanguages.GraphBlockLogic): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.GraphBlockLogic
{
    public partial class BlockLogicExtension
    {
        public static bool IsSupported(global::Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock coreObject, bool arg1) { throw new System.NotImplementedException(); }
    }

}
