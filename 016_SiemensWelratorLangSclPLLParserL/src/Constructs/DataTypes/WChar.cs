using System.Diagnostics.CodeAnalysis;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    /// <summary>
    /// This class aims to provide the semantic validation for all the 
    /// Wchar data types.
    /// </summary>
    /// <remarks>
    /// The description of each type of datatypes is available in 
    /// Logic.Constructs.DataTypes.DataType class.
    /// </remarks>
    /// <seealso cref="DataType"/>   
    internal class WChar : ElementaryTypes, ISpecialType
    {
        /// <summary>
        /// Validates semantically between left and right expressions of Wchar data type.
        /// </summary>
        /// <returns>returns true if semantically validation succeeded</returns>
        public override bool IsValid()
        {
            // The shared check for character types decides validity here, and WChar adds no rule
            // of its own.
            return IsValidForCharAndWChar();
        }

        /// <summary>
        /// EquivalentSignedOrUnsignedType
        /// </summary>
        public ISplType EquivalentSignedOrUnsignedType
        {
            get
            {
                // The type is fixed at construction and never changes, so every caller treats
                // WCHAR as UINT when a signed or unsigned counterpart is needed.
                return m_EquivalentSignedOrUnsignedType;
            }
        }

        /// <summary>
        /// Sets the Equivalent Signed Or Unsigned Type to Uint type
        /// </summary>
        private ISplType m_EquivalentSignedOrUnsignedType = LegacyCommonTypesSupport.CommonTypes.UInt;
    }
}
