// Own types of the part (Siemens.Welrator.PlcLanguages.GraphBlockLogic): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.GraphBlockLogic
{
    public partial class BlockLogicExtension
    {
        public static bool IsSupported(global::Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock coreObject, bool arg1) { throw new System.NotImplementedException(); }
    }

}
