/*
 * Checks calls of timer instructions: after the shared instance checks pass, it finds the actual
 * value of one parameter chosen by ONr and, when that value is a constant, requires it to parse as
 * a non-negative long.
 */
using System;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class StandardIecTimerFunctionCall : InstructionInstanceBase
    {
        #region "ISclTreeNodeOperator Members"

        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            bool result = true;
            // The shared checks run first, and any failure there ends this check with false.
            if (!DoSemanticsForInstructionInstanceCalls(semanticManager, visitableNode))
            {
                return false;
            }
            ISCLNode sclNode = visitableNode as ISCLNode;


            ISCLNode paraExpList = TreeTraveller.GetInstance.GetNextSiblingOf(sclNode, SCLNodeType.ExpPaLi);

            for (ISCLNode actualParamAssNode = TreeTraveller.GetInstance.GetNextSiblingOf(paraExpList.FirstChild, SCLNodeType.ParAs);
                                        actualParamAssNode != null;
                                        actualParamAssNode = TreeTraveller.GetInstance.GetNextSiblingOf(actualParamAssNode.NextSib, SCLNodeType.ParAs))
            {

                ISCLSymPa paramIdentName = TreeTraveller.GetInstance.GetNextSiblingOf(actualParamAssNode.FirstChild, SCLNodeType.SymPa) as ISCLSymPa;

                // The DisplayName comparison is exact and case-sensitive: TONR checks the
                // parameter with ONr 2, every other name checks ONr 1, and all remaining
                // parameters are skipped.
                if (sclNode.Symbol.BasicInfo.DisplayName == "TONR")
                {
                    if (paramIdentName.ONr != 2)
                    {
                        continue;
                    }
                }
                else
                {
                    if (paramIdentName.ONr != 1)
                    {
                        continue;
                    }
                }
                ISCLExpression exp = TreeTraveller.GetInstance.GetNextSiblingOf(paramIdentName, SCLNodeType.Exp) as ISCLExpression;
                string expValue = TreeTraveller.GetInstance.GetConstValue(exp);

                // A null constant value leaves the parameter unchecked.
                if (expValue != null)
                {
                    long val;
                    // Text that does not parse as a long ends the check with false and no report;
                    // for a constant -5, val is -5 and the illegal parameter value error is
                    // reported on the expression.
                    if (!long.TryParse(expValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out val))
                    {
                        return result = false;
                    }
                    if (val < 0)
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(SclParserMsg.S_ILLEGAL_PARAMETER_VALUE.ErrorCodeSymbol, (ISCLNode)exp);
                        return result = false;

                    }
                }
            }
            return result;
        }

        #endregion "ISclTreeNodeOperator Members"
    }
}
