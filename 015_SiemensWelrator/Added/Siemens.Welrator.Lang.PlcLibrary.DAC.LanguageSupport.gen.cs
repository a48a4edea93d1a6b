// Missing own types (Siemens.Welrator.Lang.PlcLibrary.DAC.LanguageSupport): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.PlcLibrary.DAC.LanguageSupport
{
    public partial class RestrictedSymbolsCheckMode
    {
        public static dynamic Instruction { get; set; }
    }

}
