// Stand-in: DataType of the outside SCL front end / type system; its names are those 016 reads.
namespace Siemens.Welrator.PlcLanguages.SclPLL
{
    public enum DataType
    {
        Undef = 0,
        BOOL = 1,
        BYTE = 2,
        DINT = 3,
        DWORD = 4,
        FBCall = 5,
        FuncCall = 6,
        INT = 7,
        INT_8_PTR = 8,
        Int = 9,
        Msg_301 = 10,
        Msg_304 = 11,
        PII = 12,
        POI = 13,
        POWERVARIABLE = 14,
        REAL = 15,
        SCL_VARIANT = 16,
        SERIAL = 17,
        State = 18,
        UBDData = 19,
        UDINT = 20,
        UDTCall = 21,
        UNDEF = 22,
        UNKNOWN = 23,
        Unknown = 24,
        WORD = 25,
        _Dint = 26,
    }
}
