/*
 * Validates an assignment to a VariantRef target. After the base check,
 * UtilityClass.IsValidVariable must accept the right expression, and it returns the operand to
 * inspect in place of RightExpression. An identifier expression passes when its first child is
 * SSI_SYM_LINKER, SSI_STATEMENT_SC or SSI_IDENT_PERIOD, and the last is rewritten in the tree. Any
 * other operand must be a valid identifier expression whose type converts implicitly to Variant
 * for this assignment kind. Each failure is reported.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Version = Siemens.Welrator.Lang.SclPLLParser.Utilities.Version;
using SCLTypeSystem = Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    /// <summary>
    /// VariantRef Type
    /// </summary>
    internal sealed class VariantRef : ParameterTypes
    {
        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <returns> Boolean value</returns>
        public override bool IsValid()
        {
            bool returnValue = false;

            if (!base.IsValid())
            {
                ReportError();
                return returnValue;
            }


            // This initial value is always overwritten, because C# requires the call to assign its
            // out parameter.
            ISCLExpression rightOperand = RightExpression;
            if (!UtilityClass.GetInstance.IsValidVariable(SemanticManager, (ISCLNode)RightExpression, out rightOperand))
            {
                ReportError();
                return returnValue;
            }
            if (rightOperand.SI == SCL_SYNTAXINFOTYPE.SSI_EXPR_IDENT)
            {
                var rightOperandAsSclBaseNode = ((ISCLNode)rightOperand).FirstChild as ISCLBaseNode;

                if (rightOperandAsSclBaseNode.SI == SCL_SYNTAXINFOTYPE.SSI_SYM_LINKER || rightOperandAsSclBaseNode.SI == SCL_SYNTAXINFOTYPE.SSI_STATEMENT_SC)
                {
                    returnValue = true;
                }

                if (rightOperandAsSclBaseNode.SI == SCL_SYNTAXINFOTYPE.SSI_IDENT_PERIOD)
                {
                    // This mutates the shared syntax tree node, so later passes see the operand as
                    // SSI_SYM_LINKER rather than SSI_IDENT_PERIOD. A repeated validation therefore
                    // takes the linker branch above instead.
                    rightOperandAsSclBaseNode.SI = SCL_SYNTAXINFOTYPE.SSI_SYM_LINKER;
                    returnValue = true;
                }
            }
            else if (Assignment.IsValidIdentExpression(rightOperand, SemanticManager.LegacyIdentInfoTypeTranslator))
            {
                if (TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToVariant(RightTypeNode.SplType, AssignmentType))
                {
                    returnValue = true;
                }

            }
            if (!returnValue)
            {
                ReportError();
            }
            return returnValue;

        }
    }
}
