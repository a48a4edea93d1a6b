// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem): only the members the parts call.
namespace Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem
{
    public enum BlockClass
    {
        OB,
        FC,
        FB,
        CodeBlock,
        TypeInstance,
        File,
        TypeSdb,
        FB_PlcLib_Sfx,
        FC_PlcLib_Sfx,
        Udt,
        Sdt,
        Fbt,
        Fb,
        Fc,
        Unknown,
        NONE,
        Ob,
        None,
        Any,
        SyncFunction,
        SyncFunctBlk,
        DataBlock,
        SystemDatatype,
        FunctionBlockTemplate,
        FunctionCall,
        GlobalDataBlock,
        FunctionBlock,
        OrgBlock,
        Sfb,
        Sfc,
        AddDataBlock,
        SFB,
        SFC,
        Undefined,
        SfbTypeSystemBlock,
        SfcTypeSystemBlock,
        FbBlock,
        FcBlock,
        SdtType,
        FbType,
        UDT,
        PLC_SFB,
        PLC_SFC,
        PLCDATATYPE,
        SDT,
        FBT,
        Std_SFC,
        Std_SFB,
        Std_FC,
        Std_FB,
        DB,
        DB_N,
    }

    public partial interface ISplSwType
    {
        TypeClass TypeClass { get; set; }
        uint Rid { get; set; }
        dynamic Name { get; set; }
    }

    public enum TypeClass
    {
        FbType,
        Fb,
        Fc,
        Undef,
        Indefinite,
        // the elementary data types
        Bool, Byte, Word, DWord, LWord, SInt, Int, DInt, LInt, USInt, UInt, UDInt, ULInt, Real, LReal, Time, LTime, Char, WChar, String, WString,
        // PLC data types and system data types
        Udt, Sdt,
    }

    public static partial class TypeClassExtensions
    {
        /// <summary>The type class's name: as the type system spells it (DInt) when case-sensitive, else in upper case (DINT).</summary>
        public static string AsString(this TypeClass typeClass, bool providingCaseSensible) { return providingCaseSensible ? typeClass.ToString() : typeClass.ToString().ToUpperInvariant(); }
    }

}
