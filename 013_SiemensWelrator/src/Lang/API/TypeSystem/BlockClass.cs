// Stand-in enum of the outside type system: the block classes the fingerprint filter compares.
namespace Siemens.Welrator.Lang.API.TypeSystem
{
    internal enum BlockClass
    {
        Invalid,
        FCSys,
        DBUnion,
    }
}
