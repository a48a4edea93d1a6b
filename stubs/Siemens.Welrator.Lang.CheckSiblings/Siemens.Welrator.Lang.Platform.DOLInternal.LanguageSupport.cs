// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Platform.DOLInternal.LanguageSupport): only the members the parts call.
namespace Siemens.Welrator.Lang.Platform.DOLInternal.LanguageSupport
{
    public partial interface IRestrictedSymbolsScope
    {
        RestrictedSymbolsCheckMode CheckMode { get; }
    }

}
