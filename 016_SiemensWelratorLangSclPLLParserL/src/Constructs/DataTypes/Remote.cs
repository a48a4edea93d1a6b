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
    /// This class aims to provide the semantic validation for Remote data types.
    /// </summary>
    /// <remarks>
    /// The description of each type of datatypes is available in 
    /// Logic.Constructs.DataTypes.DataType class.
    /// </remarks>
    /// <seealso cref="DataType"/>    
    // E.g. Remote : left side is a remote pointer; right variable and constant may be concatenated   
    internal sealed class Remote : ParameterTypes
    {
        /// <summary>
        /// Validates semantically between left and right expressions of Remote type.
        /// </summary>
        /// <returns>returns true if semantically validation succeeded</returns>
        public override bool IsValid()
        {
            bool status = false;

            // The common parameter checks run first; if they fail, the error is reported and
            // nothing below is examined.
            if (!base.IsValid())
            {
                ReportError();
                return status;
            }

            ISCLExpression rightIdentExpression = RightExpression;
            // IsValidVariable may replace the right expression with the node that is actually
            // checked, so every later test uses rightIdentExpression rather than RightExpression.
            if (!UtilityClass.GetInstance.IsValidVariable(SemanticManager, RightExpression, out rightIdentExpression))
            {
                ReportError();
                return status;
            }

            if (rightIdentExpression.SI == SCL_SYNTAXINFOTYPE.CONCAT)
            {
                // A concatenation is judged only by its first child, which may be an identifier or
                // a decimal integer.
                ISCLBaseNode right = rightIdentExpression.FirstChild as ISCLBaseNode;
                if (right.SI == SCL_SYNTAXINFOTYPE.IDENT || (rightIdentExpression.FirstChild as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.DEC_INT
                    )
                {
                    status = true;
                }
                else if (right.SI == SCL_SYNTAXINFOTYPE.OUTP) // path of constant parameter 
                {
                    // A constant parameter path is rewritten in place to IDENT, so later passes
                    // see the node as an identifier; this changes the tree as a side effect of
                    // validation.
                    right.SI = SCL_SYNTAXINFOTYPE.IDENT;
                    status = true;
                }
            }
            // If its just an Ident OR var.member
            else if (Assignment.IsValidIdentExpression(rightIdentExpression, SemanticManager.LegacyIdentInfoTypeTranslator))
            {
                // A plain identifier or member access is accepted only when its type converts
                // implicitly to a remote pointer.
                if (TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToRemote(RightTypeNode.SplType))
                {
                    status = true;
                }
            }
            // Every path that leaves status false reports once here.
            if (!status)
            {
                ReportError();
            }
            return status;
        }
    }
}
