using System;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Utilities;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Version = Siemens.Welrator.Lang.SclPLLParser.Utilities.Version;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    /// <summary>
    /// Char Type
    /// </summary>
    internal class Char : ElementaryTypes, ISpecialType
    {
        /// <summary>
        /// Indicates whether this instance is valid or not for a variable or expression
        /// </summary>
        /// <returns>Boolean value indicating whether this instance is valid</returns>
        public override bool IsValid()
        {
            // Char shares its validation rule with WChar.
            return IsValidForCharAndWChar();
        }

        /// <summary>
        /// USInt is the integer type this class exposes as its signed or unsigned equivalent.
        /// </summary>
        private  ISplType m_EquivalentSignedOrUnsignedType = ((ISplCommonTypes)LegacyCommonTypesSupport.CommonTypes).USInt;
        public ISplType EquivalentSignedOrUnsignedType => m_EquivalentSignedOrUnsignedType;
    }
}
