/*
 * Checks a dereference expression and gives it a type. It finds the identifier node under the
 * expression, resolves that identifier's symbol and stores the translated type on the expression.
 * If the node is not an expression, no identifier is found, or symbol lookup fails, it returns
 * false and the type stays unset.
 */
using System;

using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionPrimary
{
    /// <summary>
    /// Class to handle the semantic checking of expression
    /// </summary>
    internal class ExpressionDeref : ExpressionPrimaryBase
    {
        /// <summary>
        /// Checks the semantic error for the expressions
        /// </summary>
        /// <param name="semanticManager">Semantic Manager</param>
        /// <param name="visitableNode">Visitable node</param>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            #region Code Contracts
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }
            #endregion Code contracts

            var identExpression = visitableNode as ISCLExpression;
            if (identExpression == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.Scl20021311, visitableNode as ISCLNode);
                return false;
            }

            // The identifier is found through the same type translator that later turns the symbol
            // into the expression type.
            var exprNode = TreeTraveller.GetInstance.GetIdentNode(identExpression, semanticManager.LegacyIdentInfoTypeTranslator);
            // in case of empty brackets
            if (exprNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.Scl20021311, identExpression);
                return false;
            }

            ISymbol symbol;
            // If the lookup fails, this method returns false without reporting an error itself.
            if (!TryGetSymbol(semanticManager, exprNode as ISCLIdent, out symbol))
            {
                return false;
            }

            // The type is set only at this point, so callers that read the expression type see it
            // only after a true result.
            identExpression.SplType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol);

            return true;
        }
    }
}
