using System.Diagnostics.CodeAnalysis;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    /// <summary>
    /// This class aims to provide the semantic validation for Pointer data types.
    /// </summary>
    /// <remarks>
    /// The description of each type of datatypes is available in 
    /// Logic.Constructs.DataTypes.DataType class.
    /// </remarks>
    /// <seealso cref="DataType"/>    
    // E.g. ANY; left side is a Pointer, right variable
    internal class Pointer : ParameterTypes
    {

        /// <summary>
        /// Validates semantically between left and right expressions of Pointer data type.
        /// </summary>
        /// <returns>returns true if semantically validation succeeded</returns>
        public override bool IsValid()
        {
            bool status = false;

            // A failure in the base parameter checks reports an error and stops.
            if (!base.IsValid())
            {
                ReportError();
                return status;
            }

            ISCLExpression rightIdentExpression = RightExpression;
            if (!UtilityClass.GetInstance.IsValidVariable(SemanticManager, RightExpression, out rightIdentExpression))
            {
                ReportError();
                return status;
            }

            if (rightIdentExpression.SI == SCL_SYNTAXINFOTYPE.CONCAT)
            {
                // Unlike Remote and Variant, a concatenation here is accepted only when its first
                // child is a unary minus or a decimal real.
                if ((rightIdentExpression.FirstChild as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.PREFIX_UMINUS || (rightIdentExpression.FirstChild as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.DEC_REAL
                    )
                {
                    status = true;
                }
            }
            else
            {
                // If its an Ident expression, return true.
                if (Assignment.IsValidIdentExpression(rightIdentExpression, SemanticManager.LegacyIdentInfoTypeTranslator))
                {
                    // The convertibility test looks only at AssignmentType, not at the type of the
                    // right node.
                    if (TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToPointer(AssignmentType))
                    {
                        status = true;
                    }
                }
            }
            if (!status)
            {
                ReportError();
            }
            return status;
        }
    }
}
