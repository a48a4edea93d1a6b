// Stand-in: the outside SCL front end's legacy symbol wrapper (SymbolHandlingV2.Compatibility).
namespace Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.Compatibility
{
    public partial class IdentInfoSymbol
    {
    }
}
