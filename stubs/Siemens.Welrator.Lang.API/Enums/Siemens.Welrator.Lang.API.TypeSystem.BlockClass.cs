// Stand-in: BlockClass of the outside type system; its names are those 016 reads.
namespace Siemens.Welrator.Lang.API.TypeSystem
{
    public enum BlockClass
    {
        DataBlock = 0,
        OB = 1,
        SFB = 2,
    }
}
