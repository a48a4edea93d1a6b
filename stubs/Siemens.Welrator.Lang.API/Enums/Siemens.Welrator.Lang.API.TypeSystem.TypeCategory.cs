// Stand-in: TypeCategory of the outside SCL front end / type system; its names are those 016 reads.
namespace Siemens.Welrator.Lang.API.TypeSystem
{
    [System.Flags]
    public enum TypeCategory : long
    {
        None = 0,
        DateType = 1L << 0,
        GlobalDB_Pointer = 1L << 1,
        StringLike = 1L << 2,
        TimeOfDayType = 1L << 3,
    }
}
