// Stand-in: the SCADA runtime's native value type codes (same order as the managed VariantType).
public enum VariableType
{
    Bool, UInt8, UInt32, Int32, UInt64, Int64, Float64, Bit32, Bit64, Text, Time64, DPID, LangText, Blob, DynVarSpecific,
    BoolArray, UInt8Array, UInt32Array, Int32Array, UInt64Array, Int64Array, Float64Array, Bit32Array, Bit64Array, TextArray, Time64Array, DPIDArray, LangTextArray, BlobArray,
}
