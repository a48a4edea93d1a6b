/*
 * Rejects a BOOL-typed argument in one position of the ENCO and DECO built-in calls: the parameter
 * numbered 0 for ENCO and the one numbered 1 for DECO. DoSemantics first resolves the called
 * function's symbol and its actual parameters through base-class helpers, then normalises the
 * display name and scans only the parameter whose number matches. The first BOOL match stops the
 * scan and produces a single error; calls with any other name pass unchecked and return true.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Class used for semantic analysis of standard encoding 
    /// decoding function
    /// </summary>
    internal sealed class StandardEncodingDecodingFunctionCall : StandardFunctionCall
    {
        /// <summary>
        /// Performs the semantic analysis of a standard encoding or decoding function call
        /// </summary>
        /// <param name="semanticManager">An instance of ISemanticManager interface</param>
        /// <param name="visitableNode">A visitable tree node</param>
        /// <returns>A logical value of true or false</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            bool returnValue = true;

            ISCLIdent sclFunctionNameNode = visitableNode as ISCLIdent;
            ISCLNode sclFunctionNameParentNode = visitableNode as ISCLNode;

            ISymbol functionIdentInfo = null;
            // If the symbol cannot be resolved, the method returns false at once and reports
            // nothing itself.
            if (!GetIdentInfoOfStdSubNode(semanticManager, sclFunctionNameNode, ref functionIdentInfo))
            {
                return false;
            }

            List<ISCLNode> paramList = GetParametersList(sclFunctionNameNode);

            // Surrounding quotes are trimmed and the name is upper-cased with the invariant
            // culture, so a quoted or lower-case call such as "enco" still matches the exact
            // comparisons below.
            string funcName = functionIdentInfo.BasicInfo.DisplayName.Trim('"').ToUpper(CultureInfo.InvariantCulture);
            if (funcName.Equals("ENCO"))
            {
                foreach (ISCLNode actualParam in paramList)
                {
                    ISCLSymPa sclSymPaExp = TreeTraveller.GetInstance.GetNextSiblingOf(actualParam.FirstChild, SCLNodeType.siSymPa) as ISCLSymPa;
                    // ONr is the parameter's number within the call and selects which argument is
                    // checked.
                    int number = ((ISCLBiVa)sclSymPaExp).ONr;
                    // For ENCO only the parameter numbered 0 is inspected; for example, a BOOL
                    // expression in parameter 1 is accepted.
                    if (number == 0)
                    {
                        ISCLExpression sclExprlist = TreeTraveller.GetInstance.GetNextSiblingOf(actualParam.FirstChild, SCLNodeType.siExpression) as ISCLExpression;
                        if (IsParameterOfBooleanDataType(sclExprlist))
                        {
                            returnValue = false;
                            // Breaking at the first match means that at most one error is reported
                            // per call.
                            break;
                        }
                    }
                }
            }
            else if (funcName.Equals("DECO"))
            {
                foreach (ISCLNode actualParam in paramList)
                {
                    ISCLSymPa sclSymPaExp = TreeTraveller.GetInstance.GetNextSiblingOf(actualParam.FirstChild, SCLNodeType.siSymPa) as ISCLSymPa;
                    int number = ((ISCLBiVa)sclSymPaExp).ONr;
                    // For DECO the checked parameter is the one numbered 1 rather than 0.
                    if (number == 1)
                    {
                        ISCLExpression sclExprlist = TreeTraveller.GetInstance.GetNextSiblingOf(actualParam.FirstChild, SCLNodeType.siExpression) as ISCLExpression;
                        if (IsParameterOfBooleanDataType(sclExprlist))
                        {
                            returnValue = false;
                            break;
                        }
                    }
                }
            }
            if (returnValue == false)
            {
                // The error is attached to the parent of the function-name node, so it marks the
                // whole call rather than the offending argument.
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_INVALID_USE_OFBOOL, sclFunctionNameParentNode.Parent);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks the data type of the parameter. If it is of Boolean data type it returns true else false. 
        /// </summary>
        /// <param name="actualExpression">The expression node</param>
        /// <returns>A logical value of true or false</returns>
        private bool IsParameterOfBooleanDataType(ISCLExpression actualExpression)
        {
            // A null expression is treated as not Boolean, so a parameter with no expression
            // sibling passes this check.
            if ((actualExpression != null) && (actualExpression.SplType.TypeClass == TypeClass.BoolType))
            {
                return true;
            }
            return false;
        }
    }
}
