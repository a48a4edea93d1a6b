// Stand-in: TypeClassEnum of the outside SCL front end / type system; its names are those 016 reads.
namespace Siemens.Welrator.PlcLanguages.SclPLL
{
    public enum TypeClassEnum
    {
        Unknown = 0,
        ALARM_SD = 1,
        Array = 2,
        Block_UDT = 3,
        DataBlockField = 4,
        DataBlockFieldRef = 5,
        EnumValue = 6,
        FB = 7,
        FC = 8,
        SDB = 9,
        SFB = 10,
        String = 11,
        UDINT = 12,
        UDefinedDataTypeIdentifier = 13,
        Variant = 14,
    }
}
