/*
 * Holds the conversion additions shared by TypeDataBase1200 and TypeDataBase1500 for REAL, BYTE,
 * DWORD, CHAR, DINT and INT nodes. Each override calls the TypeDatabase version first, so the base
 * targets stay at the front of each list and these entries follow. Long types (LReal, LWord, LInt)
 * go into ImplicitConversionTypeList, and the other integer, bit-string and character targets go
 * into the extended list. For all six methods, every green-list entry added here is also added to
 * the extended list.
 */
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem
{
    /// <summary>
    /// This class has no state of its own; it relies on CommonTypes having been set by the
    /// subclass's CreateSclTypeList before any node is processed.
    /// </summary>
    internal abstract class TypeDataBasePlus : TypeDatabase
    {
        /// <summary>
        /// REAL gets LReal as a plain target, and the four signed and four unsigned integer types
        /// plus DWord as extended targets. No green entries are added, so a REAL node's green list
        /// holds only what the base adds.
        /// </summary>
        protected override void CreateImplicitTypeConversionListForReal(SclTypeNode typeNode)
        {
            base.CreateImplicitTypeConversionListForReal(typeNode);
            typeNode.ImplicitConversionTypeList.Add(this.CommonTypes.LReal);

            // Convert to bigger number
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.SInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Int);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.DInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.LInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.DWord);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.USInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.UInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.UDInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.ULInt);
        }

        /// <summary>
        /// BYTE gets LWord as a plain target and seven extended targets. The green list takes five
        /// of them and leaves out SInt and WChar.
        /// </summary>
        protected override void CreateImplicitTypeConversionListForByte(SclTypeNode typeNode)
        {
            base.CreateImplicitTypeConversionListForByte(typeNode);
            typeNode.ImplicitConversionTypeList.Add(this.CommonTypes.LWord);

            // Convert to bigger number
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.LInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.SInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.ULInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.UDInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.UInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.USInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.WChar);

            // Convert to wrong class
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.LInt);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.ULInt);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.UDInt);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.UInt);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.USInt);
        }

        /// <summary>
        /// For example, a DWORD node built by either subclass gets LWord appended to its plain
        /// list, ten extended targets from Real to WChar, and three green targets: LInt, ULInt and
        /// UDInt. TypeDatabase300400 does not derive from this class, so its DWORD nodes get none
        /// of these.
        /// </summary>
        protected override void CreateImplicitTypeConversionListForDWord(SclTypeNode typeNode)
        {
            base.CreateImplicitTypeConversionListForDWord(typeNode);
            typeNode.ImplicitConversionTypeList.Add(this.CommonTypes.LWord);

            // Convert to bigger number (DWORD --> REAL)
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Real);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.SInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Int);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.LInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.ULInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.UDInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.UInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.USInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Char);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.WChar);

            // Convert to wrong class (DWORD --> LINT)
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.LInt);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.ULInt);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.UDInt);
        }

        /// <summary>
        /// CHAR gets no plain additions. Its extended list gets eleven entries: all eight integer
        /// types plus LWord, DWord and Word. The green list below gets ten of them, every one
        /// except SInt.
        /// </summary>
        protected override void CreateImplicitTypeConversionListForChar(SclTypeNode typeNode)
        {
            base.CreateImplicitTypeConversionListForChar(typeNode);

            // Convert to bigger number
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.LInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.DInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Int);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.SInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.ULInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.UDInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.UInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.USInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.LWord);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.DWord);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Word);

            // Convert to wrong class (CHAR --> WORD)
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.LInt);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.Int);

            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.DInt);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.ULInt);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.UDInt);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.UInt);

            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.LWord);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.DWord);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.Word);

            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.USInt);
        }

        /// <summary>
        /// DINT gets LReal and LInt as plain targets. It gets thirteen extended targets, including
        /// Byte, Word, LWord, Time_Of_Day and both character types. Only Real and LWord go into the
        /// green list.
        /// </summary>
        protected override void CreateImplicitTypeConversionListForDInt(SclTypeNode typeNode)
        {
            base.CreateImplicitTypeConversionListForDInt(typeNode);
            typeNode.ImplicitConversionTypeList.Add(this.CommonTypes.LReal);
            typeNode.ImplicitConversionTypeList.Add(this.CommonTypes.LInt);

            // Convert to bigger number (DINT -> LINT)
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Real);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.SInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Int);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.USInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.UInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.UDInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.ULInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Byte);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Word);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.LWord);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Time_Of_Day);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Char);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.WChar);

            // Convert to wrong class
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.Real);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.LWord);
        }

        /// <summary>
        /// INT gets LReal and LInt as plain targets. It gets eleven extended targets, including
        /// Byte, DWord, LWord, Date and both character types. Only DWord and LWord go into the
        /// green list.
        /// </summary>
        protected override void CreateImplicitTypeConversionListForInt(SclTypeNode typeNode)
        {
            base.CreateImplicitTypeConversionListForInt(typeNode);
            typeNode.ImplicitConversionTypeList.Add(this.CommonTypes.LReal);
            typeNode.ImplicitConversionTypeList.Add(this.CommonTypes.LInt);

            // Convert to bigger number
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.SInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.USInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.UInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.UDInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.ULInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.LWord);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Byte);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.DWord);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Date);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Char);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.WChar);

            // Convert to wrong class
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.DWord);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.LWord);
        }
    }
}
