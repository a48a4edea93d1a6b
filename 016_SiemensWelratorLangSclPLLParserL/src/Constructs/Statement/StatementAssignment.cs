/*
 * Checks the semantics of an assignment statement node. It finds the operator child, takes the
 * expression sibling before it as the left value and the one after it as the right value, and
 * reports a WrongConstruct error and returns false whenever one of these pieces is missing. For
 * right values whose syntax info is one of five multiply, divide or modulo kinds, it steps to an
 * inner expression and scans any call parameters there for disallowed output parameters. A left
 * value of undefined or void type is rejected, and all remaining checks go to
 * StatementAssignmentUtility.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
    /// <summary>
    /// class to handle Semantics and code generation of Statement Assignment
    /// </summary>
    internal sealed class StatementAssignment : Assignment
    {
        /// <summary>
        /// this method checks for  various Semantics
        /// </summary>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // The manager is checked first because every error below is reported through its
            // ErrorHandler.
            if (semanticManager == null)
                throw new ArgumentNullException("semanticManager");

            ISCLNode sclnode = visitableNode as ISCLNode;
            ISCLBaseNode thisNode = visitableNode as ISCLBaseNode;
            // Both casts come from the same node: sclnode is only the location given to the error
            // reports, while thisNode is where the sibling searches start.
            if (thisNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STxSem_BasicSem_WrongConstruct, sclnode);
                return false;
            }
            // The operator search starts from the node's first child rather than from a fixed
            // position.
            ISCLNode sclBase = null;
            //GetNextSiblingOfOperatorType - the SCLBASE operator
            sclBase = TreeTraveller.GetInstance.GetNextSiblingOf(((ISCLNode)thisNode).FirstChild, SCLNodeType.OPERATORTYPE);
            if (sclBase == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STxSem_BasicSem_WrongConstruct, sclnode);
                return false;
            }
            //GetPreviousSiblingOfStatement - the SclLeftValueExpr
            ISCLExpression leftvalueExpr = null;
            // Searching backwards from the operator means the left value must come before it among
            // the siblings, while the right value search below must find an expression after it.
            leftvalueExpr = TreeTraveller.GetInstance.GetPreviousSiblingOf(sclBase, SCLNodeType.EXPRESSIONTYPE) as ISCLExpression;

            if (leftvalueExpr == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STxSem_BasicSem_WrongConstruct, sclnode);
                return false;
            }
            //GetNextSiblingOfStatement - the SclRightValueExpr
            ISCLExpression rightvalueExpr = null;
            rightvalueExpr = TreeTraveller.GetInstance.GetNextSiblingOf(sclBase, SCLNodeType.EXPRESSIONTYPE) as ISCLExpression;

            if (rightvalueExpr == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STxSem_BasicSem_WrongConstruct, sclnode);
                return false;
            }
            // For these five kinds the right value is replaced by the next expression sibling of
            // its first child, so the later checks and the utility call work on that inner
            // expression rather than the outer one.
            if (rightvalueExpr.SI == SCL_SYNTAXINFOTYPE.SCL_MULTIPLIED ||
                rightvalueExpr.SI == SCL_SYNTAXINFOTYPE.SCL_DOTSTAR ||
                rightvalueExpr.SI == SCL_SYNTAXINFOTYPE.SCL_DIVIDED ||
                rightvalueExpr.SI == SCL_SYNTAXINFOTYPE.SCL_MODULO ||
                rightvalueExpr.SI == SCL_SYNTAXINFOTYPE.SCL_DIVIDEDBY)
            {
                rightvalueExpr = TreeTraveller.GetInstance.GetNextSiblingOf(rightvalueExpr.FirstChild, SCLNodeType.EXPRESSIONTYPE) as ISCLExpression;
                if (rightvalueExpr == null)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STxSem_BasicSem_WrongConstruct, sclnode);
                    return false;
                }
                // Errors found here are reported but do not change the return value, and the
                // checks below still run.
                CheckFunctionCallsInsideMultipleAssignment(semanticManager, rightvalueExpr);
            }
            //check leftvalueExpr type is Void
            if (UtilityClass.GetInstance.IsUndefType(leftvalueExpr.SplType) ||
                leftvalueExpr.SplType.TypeClass == TypeClass.TYPE_VOID)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STxSem_InvalidDataType, leftvalueExpr);
                return false;
            }
            // The original node and the operator are passed along with both operands.
            return StatementAssignmentUtility.GetInstance.CheckSemanticsforStatementAssignment(semanticManager, leftvalueExpr, rightvalueExpr, thisNode, sclBase);
        }

        /// <summary>
        /// method for checking Function calls inside Multiple Assignment
        /// </summary>
        private void CheckFunctionCallsInsideMultipleAssignment(ISemanticManager semanticManager, ISCLExpression rightvalueExpr)
        {
            // Descends from the expression's first child to a symbol, then from that symbol's
            // first child to a parameters node, and scans only when each step is found; any
            // missing link ends the check without an error.
            if (rightvalueExpr.ClassType == SCLNodeType.EXPRESSIONTYPE)
            {
                ISCLNode clsParamsNode = rightvalueExpr.FirstChild.GetNextSibOf(SCLNodeType.SYMBOLTYPE);
                if (clsParamsNode != null && clsParamsNode.FirstChild != null)
                {
                    ISCLNode instanceParamsNode = clsParamsNode.FirstChild.GetNextSibOf(SCLNodeType.PARAMSTYPE);
                    if (instanceParamsNode != null)
                    {
                        ISCLNode paramsNode = instanceParamsNode.FirstChild;
                        if (paramsNode != null)
                        {
                            CheckListOfParamsOfFunction(semanticManager, paramsNode);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Checks the semantics of each parameter of Function
        /// </summary>
        /// <param name="paramsNode">Represents list of parameters</param>
        private void CheckListOfParamsOfFunction(ISemanticManager semanticManager, ISCLNode paramsNode)
        {
            // A do-while fits because the caller only passes a non-null paramsNode; each pass
            // inspects one parameter, and the loop moves to the next EXPRLISTTYPE sibling until
            // none is left.
            do
            {
                ISCLNode fp = paramsNode.FirstChild;
                if (fp != null && fp.NextSib != null)
                {
                    // A parameter whose expression holds a symbol node after its first child gets
                    // the out-parameter error on that symbol; every parameter is checked, so one
                    // call can produce several errors.
                    ISCLNode opsNode = fp.NextSib.GetNextSibOf(SCLNodeType.EXPRESSIONTYPE);
                    if (opsNode != null && opsNode.FirstChild != null)
                    {
                        ISCLNode rOpsNode = opsNode.FirstChild.GetNextSibOf(SCLNodeType.SYMBOLTYPE);
                        if (rOpsNode != null)
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(MessageId.STxSem_OutParamOfFunctionBlockNotAllowed, rOpsNode);
                        }
                    }
                }
                if (paramsNode.NextSib != null)
                {
                    paramsNode = paramsNode.NextSib.GetNextSibOf(SCLNodeType.EXPRLISTTYPE);
                }
                else
                {
                    paramsNode = null;
                }
            } while (paramsNode != null);
        }
    }
}
