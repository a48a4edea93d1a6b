// Stand-in: Accessibility of the outside SCL front end / type system; its names are those 016 reads.
namespace Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2
{
    public enum Accessibility
    {
        Internal = 0,
        InternalPlusNamespace = 1,
        InternalPlusNamespacePlusFamily = 2,
        eACCESS_INTERN = 3,
        eACCESS_PRIVATE = 4,
        eACCESS_PUBLIC_C2 = 5,
    }
}
