/*
 * Semantic check for a multiplication node. Construction loads the MultiplyExpr operand table, and
 * DoSemantics hands off entirely to the shared arithmetic analysis, with no zero check afterwards.
 * Three of the four result-type overrides reuse helpers shared with division. Only the classic-CPU
 * IEC-off variant has its own ordered tests, which name signed integers at the step where division
 * names any integer.
 */
using System.Collections.Generic;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionArithmetic
{
    /// <summary>
    /// Ecapsulates the visit method for Multiply ArithmeticExpression node 
    /// </summary>
    internal sealed class ExpressionMultiply : ExpressionArithmeticBase
    {
        internal ExpressionMultiply()
            : base()
        {
            BinaryOperationList = new List<BinaryOperationNode>();
            // Each instance gets its own operator table, filled by the shared builder for
            // MultiplyExpr.
            BinaryOperationListUtil.GetInstance.CreateBinaryOperationList(SCL_SYNTAXINFOTYPE.MultiplyExpr, BinaryOperationList);
        }

        /// <summary>
        /// Encapsulates the public visit method for MultiplyExpr node in the semantic analyzer .
        /// This semantic analyzer method indicates that the node visited represents an 
        /// MultiplyExpr node.
        /// </summary>
        /// <param name="semanticManager">ISemanticManager.</param>
        /// <param name="visitableNode">IVisitable.</param>
        /// <returns>bool.</returns>     
        public override bool DoSemantics(ISemanticManager semanticManager, Siemens.Welrator.PlcLanguages.SclPLL.SCLTree.IVisitable visitableNode)
        {
            // Passes MultExpr as the node type. Unlike division and modulo, no divide-by-zero step
            // follows, so the shared result is returned as is.
            return DoSemanticsForArithmeticExpression(semanticManager, visitableNode, SCL_SYNTAXINFOTYPE.MultiplyExpr, SCLNodeType.MultExpr);
        }

        /// <summary>
        /// Shares its rules with division through the common helper.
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
        /// Tries, in order, the same numeric type, a real with an integer on a classic CPU, and a
        /// time with a signed integer. The first match returns true and no match returns false. At
        /// the third step division calls IsAnyTimeAndAnyIntCombination, while this variant calls
        /// IsAnyTimeAndAnySignedIntCombination.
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
            else if (IsAnyTimeAndAnySignedIntCombination(expressionNode, leftTypeNode, rightTypeNode))
            {
                retVal = true;
            }
            return retVal;
        }

        protected override bool SetResultantTypeForPlusCpuOnIECOnMode(ISemanticManager semanticManager,
            ISCLExpression expressionNode,
            SclTypeNode leftTypeNode,
            SclTypeNode rightTypeNode, bool isLeftTransformedFromBitType, bool isRightTransformedFromBitType)
        {
            // Forwards both bit-conversion flags unchanged to the helper shared with division.
            return SetResultantTypeForPlusCpuOnIECOnModeForMultiplyAndDivide(semanticManager, expressionNode, 
                                                                                  leftTypeNode, rightTypeNode,
                                                                                  isLeftTransformedFromBitType, 
                                                                                  isRightTransformedFromBitType);
        }

        protected override bool SetResultantTypeForPlusCpuOnIECOffMode(ISemanticManager semanticManager,
            ISCLExpression expressionNode,
            SclTypeNode leftTypeNode,
            SclTypeNode rightTypeNode)
        {
            // Plus CPU with IEC check off uses the shared multiply/divide helper.
            return SetResultantTypeForPlusCpuOnIECOffModeForMultiplyAndDivide(semanticManager, expressionNode,
                                                                               leftTypeNode, rightTypeNode);
        }
    }
}
