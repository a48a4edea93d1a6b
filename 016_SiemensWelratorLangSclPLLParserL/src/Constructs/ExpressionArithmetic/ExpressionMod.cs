/*
 * Semantic check for a modulo node. Construction loads the ModExpr operand table, and DoSemantics
 * runs the shared arithmetic analysis followed by the divide-by-zero check on the right operand.
 * The four result-type overrides all apply the same two pairing tests: same numeric type first,
 * then a signed/unsigned integer mix. Only the plus-CPU IEC-on variant differs, rejecting the node
 * outright when an operand was converted from a bit type to an unsigned integer. Unlike division
 * and multiplication, no real-with-integer or time pairing is tried here.
 */
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionArithmetic
{
    #region ExpressionMod

    internal sealed class ExpressionMod : ExpressionArithmeticBase
    {
        internal ExpressionMod()
            : base()
        {
            // Each instance gets its own list, filled by the shared builder for ModExpr.
            BinaryOperationList = new List<BinaryOperationNode>();
            BinaryOperationListUtil.GetInstance.CreateBinaryOperationList(SCL_SYNTAXINFOTYPE.ModExpr, BinaryOperationList);
        }

        /// <summary>
        /// Encapsulates the public visit method for ModExpr node in the semantic analyzer .
        /// This semantic analyzer method indicates that the node visited represents an 
        /// ModExpr node.
        /// </summary>
        /// <param name="semanticManager">ISemanticManager.</param>
        /// <param name="visitableNode">IVisitable.</param>
        /// <returns>bool.</returns>        
        public override bool DoSemantics(ISemanticManager semanticManager, Siemens.Welrator.PlcLanguages.SclPLL.SCLTree.IVisitable visitableNode)
        {
            var ret = DoSemanticsForArithmeticExpression(semanticManager, visitableNode, SCL_SYNTAXINFOTYPE.ModExpr, SCLNodeType.ModExpr);
            if (ret)
            {
                // Runs only after the shared analysis succeeded. Its result becomes the node
                // result, so a failed zero check fails the whole expression.
                ret = IsDivideByZero(semanticManager, RightOperandNode, visitableNode as ISCLNode);
            }
            return ret;
        }

        /// <summary>
        /// Classic CPU with IEC check on returns true when both operands share a numeric type or
        /// form a signed/unsigned integer pair, and false otherwise.
        /// </summary>
        protected override bool SetResultantTypeForClassicCpuOnIECOnMode(ISemanticManager semanticManager, 
                    ISCLExpression expressionNode,
                    SclTypeNode leftTypeNode, 
                    SclTypeNode rightTypeNode)
        {
            bool retVal = false;
            if (IsBothOperandsBelongsToSameTypeOfAnyNum(expressionNode, leftTypeNode, rightTypeNode))
            {
                retVal = true;
            }
            else if (IsSignedIntAndUnSignedIntCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                retVal = true;
            }            
            return retVal;
        }

        /// <summary>
        /// Same two tests as the IEC-on variant, so the check mode does not change the modulo rules
        /// on classic CPUs.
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
            else if (IsSignedIntAndUnSignedIntCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                retVal = true;
            }
            return retVal;
        }

        protected override bool SetResultantTypeForPlusCpuOnIECOnMode(ISemanticManager semanticManager,
            Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression expressionNode,
            Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.SclTypeNode leftTypeNode,
            Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.SclTypeNode rightTypeNode,
            bool isLeftTransformedFromBitType,
            bool isRightTransformedFromBitType)
        {
            bool retVal = false;
            // Checked before any type test. If the helper reports a bit-to-unsigned conversion,
            // false is returned at once and neither pairing is examined.
            if (IsTheOperandTransformedFromBitTypeToUnSignedIntType(semanticManager, isLeftTransformedFromBitType,
                                                                     isRightTransformedFromBitType))
            {
                return retVal = false;
            }

            
            // Reached only when no operand was rejected above; from here the logic matches the
            // other three variants.
            if (IsBothOperandsBelongsToSameTypeOfAnyNum(expressionNode, leftTypeNode, rightTypeNode))
            {
                retVal = true;
            }
            else if (IsSignedIntAndUnSignedIntCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Plus CPU with IEC check off has no bit-conversion guard and applies only the two pairing
        /// tests.
        /// </summary>
        protected override bool SetResultantTypeForPlusCpuOnIECOffMode(ISemanticManager semanticManager, ISCLExpression expressionNode, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            bool retVal = false;
            if (IsBothOperandsBelongsToSameTypeOfAnyNum(expressionNode, leftTypeNode, rightTypeNode))
            {
                retVal = true;
            }
            else if (IsSignedIntAndUnSignedIntCombination(semanticManager, expressionNode, leftTypeNode, rightTypeNode))
            {
                retVal = true;
            }
            return retVal;
        }
    }

    #endregion
}
