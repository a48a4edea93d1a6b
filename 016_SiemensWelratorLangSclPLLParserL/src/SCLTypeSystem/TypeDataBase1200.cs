/*
 * Builds the SCL type list for a target, then fills three conversion lists on each type node:
 * ImplicitConversionTypeList, ExtendedModeImplicitConversionTypeList and
 * ExtendedGreenModeImplicitConversionTypeList. CreateSclTypeList copies the translator, type
 * system and CommonTypes from pllInfo, asks TypeNodeCreator for the nodes and calls
 * CreateImplicitTypeConversionList on each one. Every override here calls its base version first
 * and then appends targets for WORD, TIME, DATE, TOD or STRING. The REAL, BYTE, DWORD, CHAR, DINT
 * and INT additions come from TypeDataBasePlus.
 */
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem
{
    internal sealed class TypeDataBase1200 : TypeDataBasePlus
    {
        internal TypeDataBase1200()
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
            // These assignments must come before the loop, because every override below reads
            // this.CommonTypes while it fills a node.
            this.LegacyIdentInfoTypeTranslator = pllInfo.LegacyIdentInfoTypeTranslator;
            this.SclTypeSystem = pllInfo.TypeSystem;
            this.CommonTypes = pllInfo.TypeSystem.CommonTypes;

            // The CPU, level and mode flags are passed straight on to TypeNodeCreator; this method
            // does not branch on them itself.
            this.SclTypeList = this.TypeNodeCreator.GetSCLTypeNodes(currentCpu, currentLanguageLevel, isPLC1200V41OrHigher, isCodedFBlock, isLibMode, isFailSafePlc, pllInfo);
            foreach (SclTypeNode sclTypeNode in this.SclTypeList)
            {
                // Each node is processed once, in list order, and its lists are changed in place;
                // nothing is returned.
                this.CreateImplicitTypeConversionList(sclTypeNode);
            }
        }

        /// <summary>
        /// WORD gets LWord as a plain target, which is usable without extended mode, and nine
        /// targets in the extended list, from SInt to WChar.
        /// </summary>
        protected override void CreateImplicitTypeConversionListForWord(SclTypeNode typeNode)
        {
            base.CreateImplicitTypeConversionListForWord(typeNode);
            typeNode.ImplicitConversionTypeList.Add(this.CommonTypes.LWord);

            // Convert to bigger number (WORD --> INT)
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.SInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.LInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.ULInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.UDInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.UInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.USInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Date);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Char);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.WChar);

            // Convert to wrong class(WORD --> UDINT)
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.UDInt);
            // The green list repeats four of the extended targets (UDInt, UInt, LInt, ULInt), so
            // the same type can sit in both lists of one node.
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.UInt);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.LInt);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.ULInt);
        }

        /// <summary>
        /// TIME gets UDInt and Time_Of_Day only in the extended list, after the base targets; no
        /// green entries are added.
        /// </summary>
        protected override void CreateImplicitTypeConversionListForTime(SclTypeNode typeNode)
        {
            base.CreateImplicitTypeConversionListForTime(typeNode);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.UDInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Time_Of_Day);
        }

        protected override void CreateImplicitTypeConversionListForDate(SclTypeNode typeNode)
        {
            // DATE gets Int and UInt as extended targets, and only UInt is also put in the green
            // list.
            base.CreateImplicitTypeConversionListForDate(typeNode);

            // Convert to bigger number
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Int);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.UInt);

            // Convert to wrong class
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.UInt);
        }

        protected override void CreateImplicitTypeConversionListForTOD(SclTypeNode typeNode)
        {
            // TOD gets DInt, UDInt and Time as extended targets; DInt and UDInt are also put in
            // the green list, but Time is not.
            base.CreateImplicitTypeConversionListForTOD(typeNode);
            // Convert to bigger number
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.DInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.UDInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Time);

            // Convert to wrong class
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.DInt);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.UDInt);
        }

        protected override void CreateImplicitTypeConversionListForString(SclTypeNode typeNode)
        {
            // The default handling for STRING in PLL does not convert CHAR to STRING. 
            // But PLCSIM does convert CHAR to STRING(e.g "S := '3'"), so add it here.
            base.CreateImplicitTypeConversionListForString(typeNode);
            // Char goes only into the extended list, not into ImplicitConversionTypeList.
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Char);
        }
    }
}
