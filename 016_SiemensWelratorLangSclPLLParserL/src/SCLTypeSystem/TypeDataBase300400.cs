/*
 * Builds the type list for the classic target family in the same order as the other databases. It
 * derives directly from TypeDatabase, so none of the TypeDataBasePlus additions for REAL, BYTE,
 * DWORD, CHAR, DINT or INT apply here. Only two node kinds get extra targets: WORD gets S5Time in
 * the extended list, and DWORD gets Pointer as a plain target.
 */
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem
{
    internal class TypeDatabase300400 : TypeDatabase
    {
        //constructor
        internal TypeDatabase300400()
            : base()
        {
        }

        public override void CreateSclTypeList(TargetCpu currentCpu,
                                               LanguageLevel currentLanguageLevel,
                                               bool isPLC1200V41OrHigher,
                                               bool isCodedFBlock,
                                               bool isLibMode,
                                               bool isFailSafePlc,
                                               Siemens.Welrator.PlcLanguages.SclPLL.IPLLInfo pllInfo)
        {
            // These fields must be set before the loop below, because the WORD override reads
            // CommonTypes.
            this.LegacyIdentInfoTypeTranslator = pllInfo.LegacyIdentInfoTypeTranslator;
            this.SclTypeSystem = pllInfo.TypeSystem;

            this.CommonTypes = pllInfo.TypeSystem.CommonTypes;

            this.SclTypeList = this.TypeNodeCreator.GetSCLTypeNodes(currentCpu, currentLanguageLevel, isPLC1200V41OrHigher, isCodedFBlock, isLibMode, isFailSafePlc, pllInfo);
            foreach (SclTypeNode sclTypeNode in this.SclTypeList)
            {
                this.CreateImplicitTypeConversionList(sclTypeNode);
            }
        }

        /// <summary>
        /// WORD gets no plain and no green additions here, only the single extended S5Time entry.
        /// </summary>
        protected override void CreateImplicitTypeConversionListForWord(SclTypeNode typeNode)
        {
            base.CreateImplicitTypeConversionListForWord(typeNode);

            // Convert to bigger number (WORD --> INT)
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.S5Time);
        }

        protected override void CreateImplicitTypeConversionListForDWord(SclTypeNode typeNode)
        {
            // Pointer is looked up with TypeClass2SplType from its TypeClass and added to the
            // plain list after the base DWORD targets, so it applies without extended mode.
            base.CreateImplicitTypeConversionListForDWord(typeNode);
            //// Non-IEC Std ANY
            typeNode.ImplicitConversionTypeList.Add(this.TypeClass2SplType(TypeClass.Pointer));
        }
    }
}
