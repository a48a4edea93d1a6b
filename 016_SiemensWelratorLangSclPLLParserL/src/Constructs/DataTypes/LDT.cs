using System.Diagnostics.CodeAnalysis;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using static Siemens.Welrator.PlcLanguages.SclPLL.SysHelper;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    /// <summary>
    /// This class aims to provide the semantic validation for all the 
    /// LDT data types.
    /// </summary>
    /// <remarks>
    /// The description of each type of datatypes is available in 
    /// Logic.Constructs.DataTypes.DataType class.
    /// </remarks>
    /// <seealso cref="DataType"/>
    internal class LDT : ElementaryTypes, ISpecialType
    {
        /// <summary>
        /// EquivalentSignedOrUnsignedType
        /// </summary>
        public ISplType EquivalentSignedOrUnsignedType
        {
            get
            {
                // Returns the type used when LDT has to be treated as an integer; it is always
                // ULINT, an unsigned 64-bit value.
                return m_EquivalentSignedOrUnsignedType;
            }
        }

        /// <summary>
        /// Sets the Equivalent Signed Or Unsigned Type to ULInt type
        /// </summary>
        private ISplType m_EquivalentSignedOrUnsignedType = LegacyCommonTypesSupport.CommonTypes.ULInt;
    }
}
