// Stand-in: MemberAggregationFlags of the outside SCL front end / type system; its names are those 016 reads.
namespace Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2
{
    [System.Flags]
    public enum MemberAggregationFlags : long
    {
        None = 0,
        IsReadOnly = 1L << 0,
        NoWrite = 1L << 1,
        NotAccessible = 1L << 2,
    }
}
