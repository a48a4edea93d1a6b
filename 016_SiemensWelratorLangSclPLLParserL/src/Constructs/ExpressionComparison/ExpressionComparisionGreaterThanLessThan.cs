/*
 * Routes the semantic checks of greater-than and less-than comparisons to the base class, with one
 * override per CPU family and IEC mode. Each override passes its semantic manager, expression node
 * and both operand type nodes unchanged to the base routine for the same family and mode whose
 * name ends in OverallChecks. It returns that routine's result, so those routines decide both
 * whether the operands are accepted and what the resultant type is. DoSemantics itself returns
 * true for any node.
 */
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionComparison
{
    internal class ExpressionComparisionGreaterThanLessThan : ExpressionComparisonBase
    {
        #region ISemantics Members

        public override bool DoSemantics(
                                            ISemanticManager semanticManager,
                                            IVisitable visitableNode
                                        )
        {
            return true;
        }

        #endregion
        /// <summary>
        /// For a classic CPU with IEC off this override has no checks of its own; the base overall
        /// check does all the work.
        /// </summary>
        protected override bool SetResultantTypeForClassicCpuOnIECOffMode(ISemanticManager semanticManager,
                                                                        ISCLExpression expressionNode,
                                                                        SclTypeNode leftTypeNode,
                                                                        SclTypeNode rightTypeNode)
        {
            return SetResultantTypeForClassicCpuOnIECOffModeOverallChecks(semanticManager, expressionNode, leftTypeNode, rightTypeNode);

        }
        protected override bool SetResultantTypeForClassicCpuOnIECOnMode(ISemanticManager semanticManager,
                                                                        ISCLExpression expressionNode,
                                                                        SclTypeNode leftTypeNode,
                                                                        SclTypeNode rightTypeNode)
        {
            return SetResultantTypeForClassicCpuOnIECOnModeOverallChecks(semanticManager, expressionNode, leftTypeNode, rightTypeNode);
        }

        /// <summary>
        /// Plus CPU modes are overridden here as well, unlike the equality comparison class, which
        /// overrides only the classic CPU modes.
        /// </summary>
        protected override bool SetResultantTypeForPlusCpuOnIECOffMode(ISemanticManager semanticManager,
                                                                       ISCLExpression expressionNode,
                                                                       SclTypeNode leftTypeNode,
                                                                       SclTypeNode rightTypeNode)
        {
            return SetResultantTypeForPlusCpuOnIECOffModeOverallChecks(semanticManager, expressionNode, leftTypeNode, rightTypeNode);
        }

        /// <summary>
        /// Only the Plus CPU IEC-on mode carries the isLeftTransformedFromBitType and
        /// isRightTransformedFromBitType flags. They are forwarded in the same order, left then
        /// right, without being read here.
        /// </summary>
        protected override bool SetResultantTypeForPlusCpuOnIECOnMode(ISemanticManager semanticManager,
                                                                       ISCLExpression expressionNode,
                                                                       SclTypeNode leftTypeNode,
                                                                       SclTypeNode rightTypeNode,
                                                                       bool isLeftTransformedFromBitType,
                                                                       bool isRightTransformedFromBitType)
        {
            return SetResultantTypeForPlusCpuOnIECOnModeOverallChecks(semanticManager, expressionNode, leftTypeNode, rightTypeNode, isLeftTransformedFromBitType, isRightTransformedFromBitType);

        }
    }
}
