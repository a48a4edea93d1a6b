// Missing own types (Siemens.Welrator.Lang.PlcLibrary.DOL.LanguageSupport): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.PlcLibrary.DOL.LanguageSupport
{
    public partial interface IRestrictedSymbolsDataProvider
    {
        bool IsRestrictedSymbol(string symbol, global::Siemens.Welrator.Lang.Platform.DOLInternal.LanguageSupport.IRestrictedSymbolsScope scope);
    }

}
