// Stand-in: AllocationType of the outside SCL front end / type system; its names are those 016 reads.
namespace Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2
{
    public enum AllocationType
    {
        Nondeterministic = 0,
        Untagged = 1,
    }
}
