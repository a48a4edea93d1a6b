// Stand-in: TargetRuntimeSystem of the outside SCL front end / type system; its names are those 016 reads.
namespace Siemens.Welrator.Lang.API.TypeSystem
{
    public enum TargetRuntimeSystem
    {
        S7_300 = 0,
    }
}
