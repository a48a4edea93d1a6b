// Own types of the part (Siemens.Welrator.Lang.PlcLibrary.DOL.LanguageSupport): only the members the parts call.
namespace Siemens.Welrator.Lang.PlcLibrary.DOL.LanguageSupport
{
    public partial interface IRestrictedSymbolsDataProvider
    {
        bool IsRestrictedSymbol(string symbol, global::Siemens.Welrator.Lang.Platform.DOLInternal.LanguageSupport.IRestrictedSymbolsScope scope);
    }

}
