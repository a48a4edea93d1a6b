namespace Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem
{
    /// <summary>
    /// Rank of the ANY Unsigned data types
    /// </summary>
    public enum AnyUnsignedIntConversionRank
    {
        /// <summary>
        /// In each rank enum, None is 0 and a higher value means a higher rank within the family;
        /// the order of the members is significant.
        /// </summary>
        None = 0,
        Usint,
        Uint,
        Udint,
        Ulint
    }

    /// <summary>
    /// Rank of the ANY Signed data types
    /// </summary>
    public enum AnySignedIntConversionRank
    {
        None = 0,
        Sint,
        Int,
        Dint,
        Lint
    }

    /// <summary>
    /// Rank of the ANY bit data types
    /// </summary>
    public enum AnyBitConversionRank
    {
        None = 0,
        Bool,
        Byte,
        Word,
        Dword,
        Lword
    }

    /// <summary>
    /// Rank of the ANY Real data types
    /// </summary>
    public enum AnyRealConversionRank
    {
        None = 0,
        Real,
        LReal
    }

    /// <summary>
    /// Rank of the ANY Date and Time data types
    /// </summary>
    public enum AnyDateAndTimeConversionRank
    {
        None = 0,
        /// <summary>
        /// Ordered DT, LDT, DTL; inserting a new member shifts the ranks after it.
        /// </summary>
        DT,
        LDT,
        DTL
    }

    /// <summary>
    /// Rank for Any Time i.e Time of Day
    /// </summary>
    public enum AnyTodConversionRank
    {
        None = 0,
        Tod,
        LTod
    }

    /// <summary>
    /// Rank for Any Date i.e Date
    /// </summary>
    public enum AnyDateWithoutTimeConversionRank
    {
        None = 0,
        Date
    }

    /// <summary>
    /// Rank for Any Duration i.e Time
    /// </summary>
    public enum AnyDurationConversionRank
    {
        None = 0,
        Time,
        LTime,
        /// <summary>
        /// S5Time ranks above LTime in this order.
        /// </summary>
        S5Time
    }

    /// <summary>
    /// Rank for Any Wideword aligned data types
    /// </summary>
    public enum AnyWordAlignedStringConversionRank
    {
        None = 0,
        WChar,
        WString
    }

    /// <summary>
    /// Rank for Any Byte aligned data types
    /// </summary>
    public enum AnyByteAlignedStringConversionRank
    {
        None = 0,
        Char,
        String
    }

    /// <summary>
    /// Rank for Any Parameter type data types
    /// </summary>
    public enum AnyParameterConversionRank
    {
        None = 0,
        /// <summary>
        /// Ranks run NullPointer, Variant, Instance.
        /// </summary>
        NullPointer,
        Variant,
        Instance
    }
}
