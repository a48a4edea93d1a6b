using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionPrimary
{
    /// <summary>
    /// The class of 'E' ({PRIMARY}) statement
    /// </summary>
    internal class ExpressionPrimE : ExpressionPrimaryBase
    {
        #region Methods
        /// <summary>
        /// Do semantics for the bracketed primary expression:
        /// the expression adopts the type and the '@'-flag of the inner expression,
        /// if that type is defined.
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="visitableNode"></param>
        /// <returns></returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            ISCLExpression expressionRef = visitableNode as ISCLExpression;

            // Only the first child is checked for null; the cast result is used without a check,
            // so the node must be an expression.
            if (expressionRef.GetChild(0) != null)
            {
                // get the second parenthese expression
                ISCLExpression sibExpression = (ISCLExpression)TreeTraveller.GetInstance.GetNextSiblingOf(expressionRef.GetChild(0),
                    SCLNodeType.Expression);

                // An undefined inner type is not copied, so the bracketed expression keeps
                // whatever type it already had instead of becoming undefined.
                if (sibExpression != null && !UtilityClass.GetInstance.IsUndefType(sibExpression.SplType))
                {
                    // to adopt the type of the 2nd expression bracket
                    expressionRef.SplType = sibExpression.SplType;
                    // refresh the '@'-flag
                    expressionRef.IsSpecifiedConst = sibExpression.IsSpecifiedConst;
                }
            }

            // Always succeeds; this construct reports no errors of its own.
            return true;
        }

        #endregion
    }
}
