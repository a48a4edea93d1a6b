// Stand-in: ScopeType of the outside SCL front end / type system; its names are those 016 reads.
namespace Siemens.Welrator.PlcLanguages.SclPLL
{
    public enum ScopeType
    {
        ArrayElement = 0,
        DB = 1,
        DeRef = 2,
        FB = 3,
        FBInstance = 4,
        Global = GlobalScope,
        GlobalScope = 6,
        LocalScope = 7,
        SCOPE_LOCAL = LocalScope,
    }
}
