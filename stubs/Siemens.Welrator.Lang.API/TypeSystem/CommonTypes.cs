// Stand-in: the outside type system's table of common types (Lang.API.TypeSystem.ISplCommonTypes) that part 016 reads.
namespace Siemens.Welrator.Lang.API.TypeSystem
{
    public partial interface ISplCommonTypes
    {
        ISplType ARef { get; }
        ISplType Any { get; }
        ISplType Bcd16 { get; }
        ISplType Bcd32 { get; }
        ISplType Block_DB { get; }
        ISplType Block_FB { get; }
        ISplType Block_FC { get; }
        ISplType Block_SDB { get; }
        ISplType Block_SDT { get; }
        ISplType Block_SFB { get; }
        ISplType Block_SFC { get; }
        ISplType Block_UDT { get; }
        ISplType Bool { get; }
        ISplType Byte { get; }
        ISplType CRef { get; }
        ISplType Char { get; }
        ISplType DInt { get; }
        ISplType DTL { get; }
        ISplType DWord { get; }
        ISplType Date { get; }
        ISplType Date_And_Time { get; }
        ISplType ErrorStruct { get; }
        ISplType FBTRef { get; }
        ISplType IEC_Counter { get; }
        ISplType IEC_DCounter { get; }
        ISplType IEC_LCounter { get; }
        ISplType IEC_LTimer { get; }
        ISplType IEC_SCounter { get; }
        ISplType IEC_Timer { get; }
        ISplType IEC_UCounter { get; }
        ISplType IEC_UDCounter { get; }
        ISplType IEC_ULCounter { get; }
        ISplType IEC_USCounter { get; }
        ISplType Int { get; }
        ISplType LDT { get; }
        ISplType LInt { get; }
        ISplType LReal { get; }
        ISplType LTime { get; }
        ISplType LWord { get; }
        ISplType NRef { get; }
        ISplType Pointer { get; }
        ISplType Real { get; }
        ISplType S5Time { get; }
        ISplType SInt { get; }
        ISplType String { get; }
        ISplType Struct { get; }
        ISplType Time { get; }
        ISplType Time_Of_Day { get; }
        ISplType UDInt { get; }
        ISplType UInt { get; }
        ISplType ULInt { get; }
        ISplType USInt { get; }
        ISplType Undef { get; }
        ISplType VAREF { get; }
        ISplType VRef { get; }
        ISplType Void { get; }
        ISplType WChar { get; }
        ISplType WString { get; }
        ISplType Word { get; }
    }

    /// <summary>The common types, each a named type of its own type class.</summary>
    public partial class SplCommonTypes : ISplCommonTypes
    {
        public ISplType ARef { get; } = new SplType(TypeClass.ARef, "AREF");
        public ISplType Any { get; } = new SplType(TypeClass.Any, "ANY");
        public ISplType Bcd16 { get; } = new SplType(TypeClass.Bcd16, "BCD16");
        public ISplType Bcd32 { get; } = new SplType(TypeClass.Bcd32, "BCD32");
        public ISplType Block_DB { get; } = new SplType(TypeClass.Block_DB, "BLOCK_DB");
        public ISplType Block_FB { get; } = new SplType(TypeClass.BLOCK_FB, "BLOCK_FB");
        public ISplType Block_FC { get; } = new SplType(TypeClass.BLOCK_FC, "BLOCK_FC");
        public ISplType Block_SDB { get; } = new SplType(TypeClass.Block_SDB, "BLOCK_SDB");
        public ISplType Block_SDT { get; } = new SplType(TypeClass.Block_SDT, "BLOCK_SDT");
        public ISplType Block_SFB { get; } = new SplType(TypeClass.BlockSFB, "BLOCK_SFB");
        public ISplType Block_SFC { get; } = new SplType(TypeClass.BlockSFC, "BLOCK_SFC");
        public ISplType Block_UDT { get; } = new SplType(TypeClass.Block_UDT, "BLOCK_UDT");
        public ISplType Bool { get; } = new SplType(TypeClass.Bool, "BOOL");
        public ISplType Byte { get; } = new SplType(TypeClass.Byte, "BYTE");
        public ISplType CRef { get; } = new SplType(TypeClass.CRef, "CREF");
        public ISplType Char { get; } = new SplType(TypeClass.Char, "CHAR");
        public ISplType DInt { get; } = new SplType(TypeClass.DInt, "DINT");
        public ISplType DTL { get; } = new SplType(TypeClass.DTL, "DTL");
        public ISplType DWord { get; } = new SplType(TypeClass.DWord, "DWORD");
        public ISplType Date { get; } = new SplType(TypeClass.Date, "DATE");
        public ISplType Date_And_Time { get; } = new SplType(TypeClass.Date_And_Time, "DATE_AND_TIME");
        public ISplType ErrorStruct { get; } = new SplType(TypeClass.ErrorStruct, "ERRORSTRUCT");
        public ISplType FBTRef { get; } = new SplType(TypeClass.FBTRef, "FBTREF");
        public ISplType IEC_Counter { get; } = new SplType(TypeClass.IECCounter, "IEC_COUNTER");
        public ISplType IEC_DCounter { get; } = new SplType(TypeClass.IECDCounter, "IEC_DCOUNTER");
        public ISplType IEC_LCounter { get; } = new SplType(TypeClass.IECLCounter, "IEC_LCOUNTER");
        public ISplType IEC_LTimer { get; } = new SplType(TypeClass.IECLTimer, "IEC_LTIMER");
        public ISplType IEC_SCounter { get; } = new SplType(TypeClass.IECSCounter, "IEC_SCOUNTER");
        public ISplType IEC_Timer { get; } = new SplType(TypeClass.IECTimer, "IEC_TIMER");
        public ISplType IEC_UCounter { get; } = new SplType(TypeClass.IECUCounter, "IEC_UCOUNTER");
        public ISplType IEC_UDCounter { get; } = new SplType(TypeClass.IECUDCounter, "IEC_UDCOUNTER");
        public ISplType IEC_ULCounter { get; } = new SplType(TypeClass.IECULCounter, "IEC_ULCOUNTER");
        public ISplType IEC_USCounter { get; } = new SplType(TypeClass.IECUSCounter, "IEC_USCOUNTER");
        public ISplType Int { get; } = new SplType(TypeClass.Int, "INT");
        public ISplType LDT { get; } = new SplType(TypeClass.LDT, "LDT");
        public ISplType LInt { get; } = new SplType(TypeClass.LInt, "LINT");
        public ISplType LReal { get; } = new SplType(TypeClass.LReal, "LREAL");
        public ISplType LTime { get; } = new SplType(TypeClass.LTime, "LTIME");
        public ISplType LWord { get; } = new SplType(TypeClass.LWord, "LWORD");
        public ISplType NRef { get; } = new SplType(TypeClass.NRef, "NREF");
        public ISplType Pointer { get; } = new SplType(TypeClass.Pointer, "POINTER");
        public ISplType Real { get; } = new SplType(TypeClass.Real, "REAL");
        public ISplType S5Time { get; } = new SplType(TypeClass.S5Time, "S5TIME");
        public ISplType SInt { get; } = new SplType(TypeClass.SInt, "SINT");
        public ISplType String { get; } = new SplType(TypeClass.String, "STRING");
        public ISplType Struct { get; } = new SplType(TypeClass.Struct, "STRUCT");
        public ISplType Time { get; } = new SplType(TypeClass.Time, "TIME");
        public ISplType Time_Of_Day { get; } = new SplType(TypeClass.Time_Of_Day, "TIME_OF_DAY");
        public ISplType UDInt { get; } = new SplType(TypeClass.UDInt, "UDINT");
        public ISplType UInt { get; } = new SplType(TypeClass.UInt, "UINT");
        public ISplType ULInt { get; } = new SplType(TypeClass.ULInt, "ULINT");
        public ISplType USInt { get; } = new SplType(TypeClass.USInt, "USINT");
        public ISplType Undef { get; } = new SplType(TypeClass.Undef, "UNDEF");
        public ISplType VAREF { get; } = new SplType(TypeClass.VAREF, "VAREF");
        public ISplType VRef { get; } = new SplType(TypeClass.VRef, "VREF");
        public ISplType Void { get; } = new SplType(TypeClass.Void, "VOID");
        public ISplType WChar { get; } = new SplType(TypeClass.WChar, "WCHAR");
        public ISplType WString { get; } = new SplType(TypeClass.WString, "WSTRING");
        public ISplType Word { get; } = new SplType(TypeClass.Word, "WORD");
    }
}
