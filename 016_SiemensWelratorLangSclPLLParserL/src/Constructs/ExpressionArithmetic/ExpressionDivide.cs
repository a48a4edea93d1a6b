/*
 * Semantic check for a division node in the SCL tree. The constructor builds the operator's table
 * of allowed operand pairings. DoSemantics runs the shared arithmetic analysis and then a
 * divide-by-zero check on the right operand. Four overrides then pick the result type, one for
 * each pairing of CPU family and IEC check mode. Three of them hand off to helpers shared with
 * multiplication, while the classic-CPU IEC-off variant tries its own ordered list of accepted
 * operand pairings.
 */
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionArithmetic
{
    #region ExpressionDivide

    /// <summary>
    /// Ecapsulates the visit method for Divide ArithmeticExpression node 
    /// </summary>
    internal sealed class ExpressionDivide : ExpressionArithmeticBase
    {
        internal ExpressionDivide()
            : base()
        {
            // Each instance creates its own list and hands it to the shared builder for
            // DivideExpr, so the operator table is in place from construction on.
            BinaryOperationList = new List<BinaryOperationNode>();
            BinaryOperationListUtil.GetInstance.CreateBinaryOperationList(SCL_SYNTAXINFOTYPE.DivideExpr, BinaryOperationList);
        }

        /// <summary>
        /// Encapsulates the public visit method for DivideExpr node in the semantic analyzer .
        /// This semantic analyzer method indicates that the node visited represents an 
        /// DivideExpr node.
        /// </summary>
        /// <param name="semanticManager">ISemanticManager.</param>
        /// <param name="visitableNode">IVisitable.</param>
        /// <returns>bool.</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, Siemens.Welrator.PlcLanguages.SclPLL.SCLTree.IVisitable visitableNode)
        {
            var ret = DoSemanticsForArithmeticExpression(semanticManager, visitableNode, SCL_SYNTAXINFOTYPE.DivideExpr, SCLNodeType.DividExpr);
            if (ret)
            {
                // The zero check runs only when the shared analysis succeeded, and its result
                // replaces the return value, so a failed zero check fails the whole node. The node
                // is passed with an "as" cast, which yields null if it is not an ISCLNode.
                ret = IsDivideByZero(semanticManager, RightOperandNode, visitableNode as ISCLNode);
            }
            return ret;
        }

        /// <summary>
        /// Classic CPU with IEC check on uses the same rule set as multiplication, through the
        /// shared helper.
        /// </summary>
        protected override bool SetResultantTypeForClassicCpuOnIECOnMode(ISemanticManager semanticManager,
            ISCLExpression expressionNode,
            SclTypeNode leftTypeNode,
            SclTypeNode rightTypeNode)
        {
            return SetResultantTypeForClassicCpuOnIECOnModeForMultiplyAndDivide(semanticManager, expressionNode,
                                                                                  leftTypeNode, rightTypeNode);
        }

        /// <summary>
        /// Accepts the first matching pairing, in this order: both operands of the same numeric
        /// type, a real with an integer on a classic CPU, then a time with any integer. Returns
        /// false when none matches.
        /// </summary>
        protected override bool SetResultantTypeForClassicCpuOnIECOffMode(ISemanticManager semanticManager,
             ISCLExpression expressionNode,
             SclTypeNode leftTypeNode,
             SclTypeNode rightTypeNode)
        {
            bool retVal = false;
            if (IsBothOperandsBelongsToSameTypeOfAnyNum(expressionNode, leftTypeNode, rightTypeNode))
            {
                retVal = true;
            }
            else if (IsAnyRealAndAnyIntCombinationOnClassicCpu(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                retVal = true;
            }
            else if (IsAnyTimeAndAnyIntCombination(expressionNode, leftTypeNode, rightTypeNode))
            {
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Plus CPU with IEC check on forwards the flags saying whether either operand was
        /// converted from a bit type, unchanged, to the helper shared with multiplication.
        /// </summary>
        protected override bool SetResultantTypeForPlusCpuOnIECOnMode(ISemanticManager semanticManager,
            ISCLExpression expressionNode,
            SclTypeNode leftTypeNode,
            SclTypeNode rightTypeNode,
            bool isLeftTransformedFromBitType,
            bool isRightTransformedFromBitType)
        {
            return SetResultantTypeForPlusCpuOnIECOnModeForMultiplyAndDivide(semanticManager, expressionNode, leftTypeNode, rightTypeNode, isLeftTransformedFromBitType, isRightTransformedFromBitType);
        }

        protected override bool SetResultantTypeForPlusCpuOnIECOffMode(ISemanticManager semanticManager,
            ISCLExpression expressionNode,
            SclTypeNode leftTypeNode,
            SclTypeNode rightTypeNode)
        {
            // Plus CPU with IEC check off also reuses the multiply/divide helper unchanged.
            return SetResultantTypeForPlusCpuOnIECOffModeForMultiplyAndDivide(semanticManager, expressionNode,
                                                                               leftTypeNode, rightTypeNode);
        }
    }

    #endregion
}
