/*
 * Type-checks a NOT expression. DoSemantics finds the Not operator and the operand expression
 * among the node's children, and rejects the node if either is missing or if the operand's type is
 * undef with an UNKNOWN type class. An operand with a defined type must be in the AnyBit category
 * and must pass the address-identifier check; the NOT node then takes over the operand's type and
 * constant flag. An undef operand with a known type class goes through SetBitTypeBasedOnRange, and
 * the resulting type must again be AnyBit. Each failure reports a semantic error through the
 * manager's error handler and yields false.
 */
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using System;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionLogical
{
    internal sealed class ExpressionNot : ExpressionLogicalBase
    {
        /// <summary>
        /// Parameterless constructor
        /// </summary>
        internal ExpressionNot()
        {
        }


        #region ISemantics Members

        public override bool DoSemantics(
                                            ISemanticManager semanticManager,
                                            IVisitable visitableNode
                                        )
        {
            // Only a missing semantic manager throws; every other bad input is reported through
            // its error handler and returns false.
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            // actualNode serves only as the error location and is null when the visitable is not
            // an ISCLNode.
            ISCLNode actualNode = visitableNode as ISCLNode;

            bool isSemanticsSuccess = true;

            ISCLExpression expressionNotNode = visitableNode as ISCLExpression;
            if (null == expressionNotNode)
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                                                    MessageId.IDS_SDS_ILLEGAL_OPERATOR_FOR_OPERAND_TYPE,
                                                        actualNode);
                return isSemanticsSuccess = false;
            }

            ISCLNode notOperatorNode = null;
            ISCLExpression unaryOperandExpression = null;

            // The Not operator is looked for starting from the first child, and the operand is
            // then looked for after it, so the NOT must come before its operand.
            notOperatorNode = TreeTraveller.GetInstance.GetNextSiblingOf(expressionNotNode.FirstChild, SCLNodeType.Not);

            if (null == notOperatorNode)
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                                                        MessageId.IDS_SDS_ILLEGAL_OPERATOR_FOR_OPERAND_TYPE,
                                                            actualNode);
                return isSemanticsSuccess = false;
            }

            unaryOperandExpression = TreeTraveller.GetInstance.GetNextSiblingOf(notOperatorNode, SCLNodeType.Expression) as ISCLExpression;

            if (null == unaryOperandExpression)
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                                                        MessageId.IDS_SDS_ILLEGAL_OPERATOR_FOR_OPERAND_TYPE,
                                                            actualNode);
                return isSemanticsSuccess = false;

            }

            // Both conditions must hold. An undef operand whose type class is not UNKNOWN passes
            // on to the range-based handling in DoSematicsForNonUndef.
            if (UtilityClass.GetInstance.IsUndefType(unaryOperandExpression.SplType) &&
                unaryOperandExpression.SplType.TypeClass == TypeClass.UNKNOWN)
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                                                    MessageId.SCLC_USE_INCOMPATIBLE_TYPES,
                                                        unaryOperandExpression);
                return isSemanticsSuccess = false;
            }

            // isSemanticsSuccess is still true at this point, so the helper starts from success
            // and only its own checks can set it to false.
            isSemanticsSuccess = DoSematicsForNonUndef(semanticManager, unaryOperandExpression, expressionNotNode, isSemanticsSuccess);

            return isSemanticsSuccess;
        }

        private bool DoSematicsForNonUndef(ISemanticManager semanticManager, ISCLExpression unaryOperandExpression, ISCLExpression expressionNotNode, bool isSemanticsSuccess)
        {
            if (!UtilityClass.GetInstance.IsUndefType(unaryOperandExpression.SplType))
            {
                SclTypeNode typeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(unaryOperandExpression.SplType);
                // The masked test requires every AnyBit flag, not just one of them. The type
                // node's class must also equal the operand's, so a lookup that resolves to a
                // different type class is rejected.
                if (typeNode.SplType.TypeClass == unaryOperandExpression.SplType.TypeClass &&
                    (typeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit
                    )
                {
                    expressionNotNode.SplType = unaryOperandExpression.SplType;
                    expressionNotNode.IsSpecifiedConst = unaryOperandExpression.IsSpecifiedConst;

                    isSemanticsSuccess = true;
                }
                else
                {
                    semanticManager.ErrorHandler.ReportSemanticError(
                                                        MessageId.SCLC_USE_INCOMPATIBLE_TYPES,
                                                        unaryOperandExpression);
                    isSemanticsSuccess = false;
 
                }

                // This check runs whether or not the type check passed, so one operand can produce
                // both an incompatible-types error and an invalid-address error.
                string strInvalidIdentifier;
                if (!VariableUtil.GetInstance.IsAddressIdentifierValid(semanticManager, unaryOperandExpression, false, out strInvalidIdentifier))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(
                                                        MessageId.SCLE_INVALID_ADDR_IDENTIFIER_COMBINATION,
                                                        unaryOperandExpression, strInvalidIdentifier);
                    isSemanticsSuccess = false;
                }

                return isSemanticsSuccess;
            }

            // This point is reached only for undef operands. An operand that contains a unary
            // minus or plus is rejected before any range-based typing.
            if (TreeTraveller.GetInstance.IsExpressionContainsUnaryMinusUnaryPlus(unaryOperandExpression))
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                                    MessageId.SCLC_USE_INCOMPATIBLE_TYPES,
                                                unaryOperandExpression);
                return isSemanticsSuccess = false;
            }

            DoSematicsForBitTypeBasedOnRange(semanticManager, unaryOperandExpression, expressionNotNode, ref isSemanticsSuccess);

            return isSemanticsSuccess;
        }

        /// <summary>
        /// Check if range is not out of integer range
        /// Change Bit8 ExtractedUnaryOperand to Int8
        /// </summary>
        private void DoSematicsForBitTypeBasedOnRange(ISemanticManager semanticManager,
                                    ISCLExpression unaryOperandExpression,
                                    ISCLExpression expressionNotNode,
                                    ref bool isSemanticsSuccess)
        {
            // The NOT node copies the operand's SplType as it stands after this call; a false
            // result means the value's range allowed no type.
            if (semanticManager.ParserTypeSystem.SetBitTypeBasedOnRange(semanticManager, unaryOperandExpression))// Bit32 to UDInt,Infers Bit type from the given Integer
            {
                isSemanticsSuccess = true;
                expressionNotNode.SplType = unaryOperandExpression.SplType;
                expressionNotNode.IsSpecifiedConst = unaryOperandExpression.IsSpecifiedConst;

                // The result type and constant flag are copied before this category check. A
                // non-AnyBit outcome therefore leaves them set on the NOT node while still
                // reporting an error and returning false.
                if ((semanticManager.ParserTypeSystem.GetSclTypeNode(unaryOperandExpression.SplType).TypeCategory & TypeCategories.AnyBit) != TypeCategories.AnyBit)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(
                                    MessageId.SCLC_USE_INCOMPATIBLE_TYPES,
                                                unaryOperandExpression);
                    isSemanticsSuccess = false;
                }
            }
            else//Range is not valid i.e. 2147483648 is not a valid Int
            {
                semanticManager.ErrorHandler.ReportSemanticError(
                                    MessageId.SCLC_USE_INCOMPATIBLE_TYPES,
                                                unaryOperandExpression);
                isSemanticsSuccess = false;
            }
        }
        #endregion
    }
}
