using System.Diagnostics.CodeAnalysis;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using static Siemens.Welrator.PlcLanguages.SclPLL.SysHelper;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    /// <summary>
    /// This class aims to provide the semantic validation for all the 
    /// WString data types.
    /// </summary>
    /// <remarks>
    /// The description of each type of datatypes is available in 
    /// Logic.Constructs.DataTypes.DataType class.
    /// </remarks>
    /// <seealso cref="DataType"/>	
    internal class WString : ElementaryTypes
    {
        /// <summary>
        /// Validates semantically between left and right expressions of WString data type.
        /// </summary>
        /// <returns>returns true if semantically validation succeeded</returns>
        public override bool IsValid()
        {
            bool bSemanticStatus = true;
            // Here we have non Any kind string and string category 
            bSemanticStatus = AnyStringCategoryToAnyStringCategorySemantics();
            if (!bSemanticStatus)
            {
                // When the right side is itself a WSTRING and a string-to-string error has already
                // been reported, no second error is raised, though the result stays false.
                if (RightTypeNode.SplType.TypeClass == TypeClass.WSTRING && IsStringToStringErrorReported)
                {
                    bSemanticStatus = false;
                }
                else
                {
                    // Any other failure reports here, so each failed assignment yields exactly one
                    // error.
                    ReportError();
                }
            }
            // True only when the any-string category check passed.
            return bSemanticStatus;
        }
    }
}
