using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Constant;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionPrimary;
using Symbol = Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;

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
    internal sealed class ExpressionUnaryMinus : ExpressionArithmeticBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        internal ExpressionUnaryMinus() : base()
        {
        }
        /// <summary>
        /// This method is used to do semantic check for Operation (-) tree type .",//
        /// </summary>
        /// <param name="semanticManager">SemanticManager type, it is mandatory parameter that cannot be null</param>
        /// <param name="visitableNode">IVisitable type</param>
        /// <returns></returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // A null manager throws rather than reports, because errors are reported through the
            // manager itself.
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            ISCLNode exprUnaryNode = visitableNode as ISCLNode;
            ISCLExpression exprUnaryMinusNode = visitableNode as ISCLExpression;
            ISCLNode nodeForWindowCheck = null;
            ISCLExpression unaryOperand = null;
            uint numberOfArray = 0;
            uint constantCharSize = 1;
            ISCLExpression primcNode = null;

            // A node that is not an expression cannot carry a result type, so it is reported as a
            // malformed unary tree.
            if(exprUnaryMinusNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL80000093, exprUnaryNode);
                return false;
            }
                // The minus token is looked up among the children and the operand is taken as the
                // expression that follows it; a missing token means the tree does not have the
                // expected shape.
                nodeForWindowCheck = TreeTraveller.GetInstance.GetNextSiblingOf(exprUnaryMinusNode.FirstChild, SCLNodeType.SCL_MINUS);
            if (nodeForWindowCheck == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL80000093, exprUnaryNode);
                return false;
            }

            unaryOperand = TreeTraveller.GetInstance.GetNextSiblingOf(nodeForWindowCheck, SCLNodeType.SCL_SCLEXPRESSION) as ISCLExpression;

            if (unaryOperand == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL80000093, exprUnaryNode);
                return false;
            }

            // This runs before the type check so that an untyped literal operand can still be
            // typed from its constant further on.
            primcNode = TreeTraveller.GetInstance.IsExpressionContainsPrimC(unaryOperand, ref numberOfArray, ref constantCharSize);

            // An operand with no type class at all is rejected here, before the undefined-type
            // branch gets a chance to type it.
            if (unaryOperand.SplType.TypeClass == TypeClass.None)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL80000034, unaryOperand);
                return false;
            }

            return CheckForUnaryOperandAndDoSematics(semanticManager, exprUnaryMinusNode, unaryOperand, primcNode);
        }
        /// <summary>
        /// CheckForUnaryOperandAndDoSematics
        /// </summary>
        /// <param name="semanticManager">SemanticManager</param>
        /// <param name="exprUnaryMinusNode">ISCLExpression</param>
        /// <param name="unaryOperand">ISCLExpression</param>
        /// <param name="primcNode">ISCLExpression</param>
        /// <returns></returns>
        private bool CheckForUnaryOperandAndDoSematics(ISemanticManager semanticManager, ISCLExpression exprUnaryMinusNode, ISCLExpression unaryOperand, ISCLExpression primcNode)
        {
            // Operands with a defined type take their type from the operand; only undefined types
            // fall through to the constant path.
            if(!UtilityClass.GetInstance.IsUndefType(unaryOperand.SplType))
            {
                // Some address identifiers may not be used in unary arithmetic; the error names
                // them in its argument.
                if (!VariableUtil.GetInstance.IsAddressIdentifierValidForComparisionArithmeticUnaryOperations(semanticManager, unaryOperand))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL80000085, unaryOperand, "PQ/PA");
                    return false;
                }
                SclTypeNode sclTypeOrginalNode = semanticManager.ParserTypeSystem.GetSclTypeNode(unaryOperand.SplType);

                // The resolved type node must have the same type class as the operand, so a type
                // that resolves to a different class is rejected even when minus would be valid
                // for it.
                if (sclTypeOrginalNode.SplType.TypeClass == unaryOperand.SplType.TypeClass 
                    && semanticManager.ParserTypeSystem.IsValidTypeForUnaryMinusOperator(sclTypeOrginalNode))
                {
                    // The result takes the operand's type and its specified-constant flag, so
                    // negation never widens the type.
                    exprUnaryMinusNode.SplType = unaryOperand.SplType;
                    exprUnaryMinusNode.IsSpecifiedConst = unaryOperand.IsSpecifiedConst;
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
                // An untyped constant is typed from its value, bounded by the ArithmeticMax
                // option, and the unary node gets that type.
                if(!semanticManager.ParserTypeSystem.SetTypeforUnaryNode(semanticManager, primcNode.FirstChild, semanticManager.ParserOptions.ArithmeticMax, exprUnaryMinusNode))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL80000034, unaryOperand);
                    return false;
                }
                return true;
            }

            // An undefined type without a constant operand returns false and reports no error of
            // its own.
            return false;
        }

        /// <summary>
        /// CheckPrimcNode - This function checks whether the primary node holds a constant
        /// </summary>
        /// <param name="primcNode">ISCLExpression</param>
        /// <returns></returns>
        private bool CheckPrimcNode(ISCLExpression primcNode)
        {
            // Holds only when the primary node's first child is a constant.
            if (primcNode != null && primcNode.FirstChild != null && primcNode.FirstChild is ISCLConst)
            {
                return true;
            }
            return false;
        }
    }
}
