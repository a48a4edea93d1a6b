// Stand-in for sibling PLC-language assemblies (language platform): which kinds of reserved symbols a restricted-symbols check asks for.
namespace Siemens.Welrator.Lang.Platform.DOLInternal.LanguageSupport
{
    [System.Flags]
    public enum RestrictedSymbolsCheckMode
    {
        None = 0,
        Instruction = 1,
    }
}
