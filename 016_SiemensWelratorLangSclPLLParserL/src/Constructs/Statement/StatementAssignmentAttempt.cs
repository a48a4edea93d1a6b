/*
 * Checks an assignment attempt by finding the ATTEMPTASSIGN marker among the statement node's
 * children. The expression before the marker is the target and the one after it is the source, and
 * both identifiers are resolved to symbols. The target must pass the inherited input-parameter
 * check, the type pair must be VariantPtr target and DataBlock source, and the target type must be
 * neither undefined nor NoType. On success, the output-initialization checker first checks the
 * source symbol for an uninitialized output read, then marks the target symbol as initialized.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
    /// <summary>
    /// Represents the "Attempt Assignment".
    /// </summary>
    internal class StatementAssignmentAttempt : Assignment
    {
        ///<summary>
        /// Performs the semantic checks for "Attempt Assignment".
        /// </summary>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            //Contract assertion.
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            var node = visitableNode as ISCLNode;

            // Any base node is accepted here, and the cast fails only when the visited object is
            // not a tree node, which is reported as symbol not found.
            ISCLBaseNode starNode = visitableNode as ISCLBaseNode;
            if (starNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_PLL_SYMBOL_NOT_FOUND, node);
                return false;
            }
            // The search starts from the statement's first child; both operand expressions are
            // then located relative to the marker found here.
            var attemptSymbol = TreeTraveller.GetInstance.GetNextSiblingOf(starNode.FirstChild, SCLNodeType.ATTEMPTASSIGN);
            if (attemptSymbol == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_PLL_SYMBOL_NOT_FOUND, node);
                return false;
            }

            //Get the leftvalue expression.
            var leftValue_ExpressionNode = TreeTraveller.GetInstance.GetPreviousSiblingOf(attemptSymbol, SCLNodeType.Expression) as ISCLExpression;

            if (leftValue_ExpressionNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_PLL_SYMBOL_NOT_FOUND, node);
                return false;
            }
            // The cast gives null when the ident node found is not an ISCLIdent, and that null is
            // passed on to TryGetSymbol unchecked.
            ISCLIdent leftValue_Ident = TreeTraveller.GetInstance.GetIdentNode(leftValue_ExpressionNode, semanticManager.LegacyIdentInfoTypeTranslator) as ISCLIdent ;

            ISymbol leftValueSymbol = null;
            if (!SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, leftValue_Ident, out leftValueSymbol))
            {
                return false;
            }

            var rightValue_ExpressionNode = TreeTraveller.GetInstance.GetNextSiblingOf(attemptSymbol, SCLNodeType.Expression) as ISCLExpression;

            if (rightValue_ExpressionNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_PLL_SYMBOL_NOT_FOUND, node);
                return false;
            }

            // The input-parameter check runs before the type check, so when it fails no
            // assignment-attempt error is reported for this statement.
            if (!IsLeftValueInputParameter(semanticManager, leftValueSymbol, leftValue_ExpressionNode, starNode))
            {
                return false;
            }

            // The type pair is checked before the source symbol is resolved, so a source with a
            // wrong type is reported here even if it would not resolve.
            if (!CheckSemanticsforAssignmentAttempt(leftValue_ExpressionNode, rightValue_ExpressionNode))
            {
               semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_PLL_ASSIGNMENT_ATTEMPT, node);
               return false;
            }
           

            // The source symbol is used only for the uninitialized-output warning below.
            var rightValue_IdentSymbol = TreeTraveller.GetInstance.GetIdentNode(rightValue_ExpressionNode, semanticManager.LegacyIdentInfoTypeTranslator) as ISCLIdent;
            ISymbol rightValueSymbol = null;

            if (!SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, rightValue_IdentSymbol, out rightValueSymbol))
            {
                return false;
            }

            // Type should not be Undef and UnDeclared
            if (UtilityClass.GetInstance.IsUndefType(leftValue_ExpressionNode.SplType) || leftValue_ExpressionNode.SplType.TypeClass == TypeClass.NoType)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_PLL_UNDEFINED_SYMBOL,leftValue_ExpressionNode);
                return false;
            }

            // If leftValueExpression is an output parameter and the output variable is used for first time, display a warning.

            semanticManager.OutputInitializationStateChecker.CheckAndWarnForUnInitializedOutputVariable(rightValue_ExpressionNode, rightValueSymbol);

            // Mark this as initializeded, so that on second write, warning can be removed.

            semanticManager.OutputInitializationStateChecker.InitializedOutputVariable(leftValueSymbol);

            return true;
        }

        /// <summary>
        /// Checks the semantics for "Attempt Assignment" statement.
        /// </summary>
        /// <param name="leftvalueExpr">Expression node of leftvalue.</param>
        /// <param name="rightvalueExpr">Right value of the assignment.</param>
        private bool CheckSemanticsforAssignmentAttempt(ISCLExpression leftvalueExpr, ISCLExpression rightvalueExpr)
        {
            // Example: a VariantPtr target with a DataBlock source returns true, while a
            // VariantPtr target with an Int source, or an Int target with a DataBlock source,
            // returns false.
            if (leftvalueExpr.SplType.TypeClass == TypeClass.VariantPtr &&
              rightvalueExpr.SplType.TypeClass == TypeClass.DataBlock)
            {
                return true;
            }
            return false;
        }


    }
}
