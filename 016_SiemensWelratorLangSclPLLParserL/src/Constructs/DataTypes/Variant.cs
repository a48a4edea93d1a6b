/*
 * Validates an assignment whose left side is a Variant, reporting one error through ReportError
 * whenever it rejects. IsValid first requires the base validation and the variable check to pass.
 * A CONCAT right side is then accepted when its first child is IDENT or DEC_INT, or is OUTP, which
 * is rewritten to IDENT. Any other right side must be an ident expression whose type converts
 * implicitly to Variant, or a call to a built-in function with a VOID element type.
 */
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
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    /// <summary>
    /// This class aims to provide the semantic validation for Variant data types.
    /// </summary>
    /// <remarks>
    /// The description of each type of datatypes is available in 
    /// Logic.Constructs.DataTypes.DataType class.
    /// </remarks>
    /// <seealso cref="DataType"/>    
    // E.g. ANY; left side is a Pointer, right variable
    internal sealed class Variant : ParameterTypes
    {
        /// <summary>
        /// Validates semantically between left and right expressions of Variant data type.
        /// </summary>
        /// <returns>returns true if semantically validation succeeded</returns>
        public override bool IsValid()
        {
            bool status = false;

            // A base failure reports an error and stops here, before the right side is examined.
            if (!base.IsValid())
            {
                ReportError();
                return status;
            }

            ISCLExpression rightIdentExpression = RightExpression;
            // On success the out parameter replaces rightIdentExpression with the expression the
            // variable check returns, and that expression is the one inspected below.
            if (!UtilityClass.GetInstance.IsValidVariable(SemanticManager, RightExpression, out rightIdentExpression))
            {
                ReportError();
                return status;
            }

            if (rightIdentExpression.SI == SCL_SYNTAXINFOTYPE.CONCAT)
            {
                ISCLBaseNode right = rightIdentExpression.FirstChild as ISCLBaseNode;
                // Only the first child of the concatenation is examined, and an IDENT or DEC_INT
                // there is enough to accept.
                if (right.SI == SCL_SYNTAXINFOTYPE.IDENT || (rightIdentExpression.FirstChild as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.DEC_INT
                    )
                {
                    status = true;
                }
                else if (right.SI == SCL_SYNTAXINFOTYPE.OUTP) // path of constant parameter 
                {
                    // This changes the node in the tree, so every later stage sees the OUTP child
                    // as IDENT.
                    right.SI = SCL_SYNTAXINFOTYPE.IDENT;
                    status = true;
                }
            }
            // If its just an Ident OR var.member
            else
            {
                // Both conditions must hold: the right side is an ident expression, and its type
                // converts implicitly to the Variant assignment type.
                if (Assignment.IsValidIdentExpression(rightIdentExpression, SemanticManager.LegacyIdentInfoTypeTranslator)
                    && TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToVariant(RightTypeNode.SplType, AssignmentType))
                {
                    status = true;
                }
                // If its a FC call.
                else if (IsValidInstructionForVariant(rightIdentExpression))
                {
                    // Reached only when the ident-and-conversion check fails.
                    status = true;
                }
            }
            if (!status)
            {
                ReportError();
            }
            return status;
        }

        /// <summary>
        /// Returns true only for a sign node marked FC whose symbol translates to the built-in
        /// function type with a VOID element type. A missing ident node, or any other call, gives
        /// false.
        /// </summary>
        private bool IsValidInstructionForVariant(ISCLExpression expression)
        {
            bool status = false;
            // The cast yields null when the ident node found is not an ISCLIdent, and that case
            // returns false below.
            ISCLIdent rightIdentNode = TreeTraveller.GetInstance.GetIdentNode(expression, SemanticManager.LegacyIdentInfoTypeTranslator) as ISCLIdent;
            if (rightIdentNode == null)
            {
                return false;
            }

            if (rightIdentNode.ClassType == SCLNodeType.SIGN && ((ISCLBaseNode)rightIdentNode).SI == SCL_SYNTAXINFOTYPE.FC)
            {
                ISymbol function = rightIdentNode.Symbol;
                // The symbol's type must translate to the built-in function type, and its element
                // type must be VOID.
                if (SclTypes.BuildInFunction.Equals(SemanticManager.LegacyIdentInfoTypeTranslator.TranslateType(function)))
                {
                    if (SemanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(function).TypeClass == TypeClass.VOID)
                    {
                        return true;
                    }
                }
            }
            return status;
        }
    }
}
