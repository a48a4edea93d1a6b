// Stand-in: enumerations of the SCADA datapoint type library, with the members the engine names.
namespace Siemens.Pvss.Types
{
    public enum eCnsViewType { Meta = 0, PHYSICAL = 1, LOGICAL = 2, MANAGEMENT = 3, APPLICATION = 4, USER = 5 }
    public enum eReplica { }
    [System.Flags] public enum eContext { }
    public enum eCommonAttributes { }
    public enum eValid { no = 0, yes = 1 }
    public enum eXmlTarget { }
    /// <summary>The runtime's data types of PVSS properties, then the GMS data types (EGD_*) of GMS properties.</summary>
    public enum eGmsDataType { Bool, Char, Uint32, Int32, Uint64, Int64, Float, Real, Bit32, Bit64, Text, Time, DpId, LangText, Blob, Map,
        EGD_BOOL, EGD_INT, EGD_UINT, EGD_REAL32, EGD_ENUMERATED, EGD_BIT_STRING, EGD_DURATION, EGD_DATE_TIME }
    public enum VariantType
    {
        Bool, UInt8, UInt32, Int32, UInt64, Int64, Float64, Bit32, Bit64, Text, Time64, DPID, LangText, Blob, DynVarSpecific,
        BoolArray, UInt8Array, UInt32Array, Int32Array, UInt64Array, Int64Array, Float64Array, Bit32Array, Bit64Array, TextArray, Time64Array, DPIDArray, LangTextArray, BlobArray,
    }
}
