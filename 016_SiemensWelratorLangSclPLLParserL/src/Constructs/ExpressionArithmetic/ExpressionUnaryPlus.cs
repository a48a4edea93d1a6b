using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;

using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Constant;

// MISRA C #729 - Following violations are being handled.
// The functions signatures can be simplified by using fewer number of 
// parameters in the function. Most of the functions have more than 5 parameters.
// As part of Leonardo refactoring only this file was taken up, so the remaining file contains
// the same violation.
#pragma warning disable 729

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionArithmetic
{
    /// <summary>
    /// Sources of errors between STL and SCL (not necessarily complete) : DEF830721,DEF830711,DEF830712
    /// 1.Unary function returns NULL, if there is any error while checking for right tree.
    ///    The errors can be because of not identifying proper types or implementation is different from STL.(DEF830711,DEF830712)
    /// 2.SCL doesnt have ability to detect undefined types and process those further, for undefined type N (Initialized as 0)
    ///    (Eg : -10 and +10 are of undefined types)
    /// </summary>
    internal sealed class ExpressionUnaryPlus : ExpressionArithmeticBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        internal ExpressionUnaryPlus() : base()
        {
        }

        /// <summary>
        /// CheckForUnaryOperandAndDoSematics
        /// </summary>
        /// <param name="semanticManager">SemanticManager</param>
        /// <param name="exprUnaryPlusNode">ISCLExpression</param>
        /// <param name="unaryOperand">ISCLExpression</param>
        /// <param name="primcNode">ISCLExpression</param>
        /// <returns></returns>
        private bool CheckForUnaryOperandAndDoSematics(ISemanticManager semanticManager, ISCLExpression exprUnaryPlusNode, ISCLExpression unaryOperand, ISCLExpression primcNode)
        {
            // Same flow as unary minus, except that the validity check also depends on the current
            // type conversion mode.
            if(!UtilityClass.GetInstance.IsUndefType(unaryOperand.SplType))
            {
                if (!VariableUtil.GetInstance.IsAddressIdentifierValidForComparisionArithmeticUnaryOperations(semanticManager, unaryOperand))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL80000085, unaryOperand, "PQ/PA");
                    return false;
                }

                SclTypeNode sclTypeOrginalNode = semanticManager.ParserTypeSystem.GetSclTypeNode(unaryOperand.SplType);

                // The resolved type must keep the operand's type class, and plus must be allowed
                // for it under the active conversion mode.
                if (sclTypeOrginalNode.SplType.TypeClass == unaryOperand.SplType.TypeClass 
                    && semanticManager.ParserTypeSystem.IsValidTypeForUnaryPlusOperator(sclTypeOrginalNode, semanticManager.ParserOptions.CurrentTypeConversionMode))
                {
                    // Unary plus passes the operand's type and const flag through unchanged.
                    exprUnaryPlusNode.SplType = unaryOperand.SplType;
                    exprUnaryPlusNode.IsSpecifiedConst = unaryOperand.IsSpecifiedConst;
                    return true;
                }
                else
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL80000034, unaryOperand);
                    return false;
                }
            }
            else if (CheckPrimcNode(primcNode))
            {
                // An untyped literal such as +10 is typed from its value within the ArithmeticMax
                // bound.
                if (!semanticManager.ParserTypeSystem.SetTypeforUnaryNode(semanticManager, primcNode.FirstChild, semanticManager.ParserOptions.ArithmeticMax, exprUnaryPlusNode))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL80000034, unaryOperand);
                    return false;
                }
                return true;
            }

            // Reached with no error reported when the type is undefined and the operand is not a
            // constant.
            return false;
        }

        private bool CheckPrimcNode(ISCLExpression primcNode)
        {
            if (primcNode != null && primcNode.FirstChild != null && primcNode.FirstChild is ISCLConst)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// This method is used to do semantic check for Operation (+) tree type.",//
        /// </summary>
        /// <param name="semanticManager">SemanticManager type, it is mandatory parameter that cannot be null</param> 
        /// <param name="visitableNode">IVisitable type</param>
        /// <returns></returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            ISCLNode exprUnaryNode = visitableNode as ISCLNode;
            ISCLExpression exprUnaryPlusNode = visitableNode as ISCLExpression;
            ISCLNode nodeForWindowCheck = null;
            ISCLExpression unaryOperand = null;

            if(exprUnaryPlusNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL80000093, exprUnaryNode);
                return false;
            }
                // The operand is the expression that follows the plus token among the node's
                // children.
                nodeForWindowCheck = TreeTraveller.GetInstance.GetNextSiblingOf(exprUnaryPlusNode.FirstChild, SCLNodeType.SCL_PLUS);
            if (nodeForWindowCheck == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL80000093, exprUnaryNode);
                return false;
            }

            unaryOperand = TreeTraveller.GetInstance.GetNextSiblingOf (nodeForWindowCheck, SCLNodeType.SCL_SCLEXPRESSION) as ISCLExpression;

            if (unaryOperand == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL80000093, exprUnaryNode);
                return false;
            }

            // Unlike the minus path, the array count and character size are not collected here.
            ISCLExpression primcNode = TreeTraveller.GetInstance.IsExpressionContainsPrimC(unaryOperand);

            // An operand without a type class is rejected before any constant typing is tried.
            if (unaryOperand.SplType.TypeClass == TypeClass.None)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL80000034, unaryOperand);
                return false;
            }

            return CheckForUnaryOperandAndDoSematics(semanticManager, exprUnaryPlusNode, unaryOperand, primcNode);
        }
    }
}
