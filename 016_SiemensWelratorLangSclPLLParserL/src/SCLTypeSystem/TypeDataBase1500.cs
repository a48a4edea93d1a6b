/*
 * Builds the type list and conversion lists in the same order as the other TypeDataBasePlus
 * subclass. CreateSclTypeList copies the translator, type system and CommonTypes from pllInfo,
 * gets the nodes from TypeNodeCreator and runs CreateImplicitTypeConversionList on every node.
 * Each override calls its base version and then appends targets. Compared with TypeDataBase1200,
 * it adds S5Time for USINT and WORD, and LTime, LDT and LTime_Of_Day as plain targets for TIME,
 * DT, DTL and TOD. It also adds DTL as a plain target for DT.
 */
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem
{
    internal sealed class TypeDataBase1500 : TypeDataBasePlus
    {
        internal TypeDataBase1500()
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
            // The translator, type system and CommonTypes must be set before the loop, since the
            // overrides read CommonTypes for every node.
            this.LegacyIdentInfoTypeTranslator = pllInfo.LegacyIdentInfoTypeTranslator;
            this.SclTypeSystem = pllInfo.TypeSystem;

            this.CommonTypes = pllInfo.TypeSystem.CommonTypes;

            // The flags go unchanged to TypeNodeCreator, which decides which nodes exist; this
            // class only adds conversion targets to them.
            this.SclTypeList = this.TypeNodeCreator.GetSCLTypeNodes(currentCpu, currentLanguageLevel, isPLC1200V41OrHigher, isCodedFBlock, isLibMode, isFailSafePlc, pllInfo);
            foreach (SclTypeNode sclTypeNode in this.SclTypeList)
            {
                this.CreateImplicitTypeConversionList(sclTypeNode);
            }
        }

        /// <summary>
        /// USINT gets S5Time, but only as an extended-mode target; its plain and green lists keep
        /// just what the base adds.
        /// </summary>
        protected override void CreateImplicitTypeConversionListForUSInt(SclTypeNode typeNode)
        {
            base.CreateImplicitTypeConversionListForUSInt(typeNode);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.S5Time);
        }

        /// <summary>
        /// These WORD rules match TypeDataBase1200, except that S5Time is also added to the
        /// extended list and the green list. The green list here has five entries, and each of them
        /// is also in the extended list.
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
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.S5Time);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Date);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Char);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.WChar);

            // Convert to wrong class(WORD --> UDINT)
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.LInt);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.ULInt);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.UDInt);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.UInt);
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.S5Time);
        }

        protected override void CreateImplicitTypeConversionListForTime(SclTypeNode typeNode)
        {
            base.CreateImplicitTypeConversionListForTime(typeNode);

            // LTime is a plain target, so TIME widens to LTIME without extended mode; UDInt and
            // Time_Of_Day still need extended mode.
            typeNode.ImplicitConversionTypeList.Add(this.CommonTypes.LTime);
            // Convert to bigger number
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.UDInt);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Time_Of_Day);
        }

        protected override void CreateImplicitTypeConversionListForDTL(SclTypeNode typeNode)
        {
            // DTL gets LDT as a plain target, after whatever the base version adds.
            base.CreateImplicitTypeConversionListForDTL(typeNode);
            typeNode.ImplicitConversionTypeList.Add(this.CommonTypes.LDT);
        }

        protected override void CreateImplicitTypeConversionListForDT(SclTypeNode typeNode)
        {
            // DT gets both LDT and DTL as plain targets, in that order, after the base targets.
            base.CreateImplicitTypeConversionListForDT(typeNode);
            typeNode.ImplicitConversionTypeList.Add(this.CommonTypes.LDT);
            typeNode.ImplicitConversionTypeList.Add(this.CommonTypes.DTL);
        }

        protected override void CreateImplicitTypeConversionListForDate(SclTypeNode typeNode)
        {
            // The DATE rules are the same as in TypeDataBase1200: Int and UInt are extended
            // targets, and UInt is also in the green list.
            base.CreateImplicitTypeConversionListForDate(typeNode);

            // Convert to bigger number
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Int);
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.UInt);

            // Convert to wrong class
            typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(this.CommonTypes.UInt);
        }

        protected override void CreateImplicitTypeConversionListForTOD(SclTypeNode typeNode)
        {
            base.CreateImplicitTypeConversionListForTOD(typeNode);

            // LTime_Of_Day is looked up with TypeClass2SplType from its TypeClass instead of being
            // read from CommonTypes; the other TOD targets come from CommonTypes.
            typeNode.ImplicitConversionTypeList.Add(this.TypeClass2SplType(TypeClass.LTime_Of_Day));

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
            // As in TypeDataBase1200, Char is added only to the extended list.
            typeNode.ExtendedModeImplicitConversionTypeList.Add(this.CommonTypes.Char);
        }
    }
}
