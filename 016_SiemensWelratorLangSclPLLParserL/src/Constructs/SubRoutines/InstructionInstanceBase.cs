/*
 * Holds the shared semantic checks for calls of instruction instances such as the IEC timers,
 * counters and communication blocks named in its name table. A per-instance table maps upper-case
 * instruction names to a FunctionCategory. A second table maps each category to the operator whose
 * DoSemantics does the category-specific work. The private checker normalizes a symbol's display
 * name, looks up its category and forwards to that operator. Derived operators call
 * DoSemanticsForInstructionInstanceCalls first, which validates either a direct call with its
 * parameter list or an access through an instance; each failure either reports through
 * semanticManager.ErrorHandler or just returns false.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Derived operators run DoSemanticsForInstructionInstanceCalls at the start of their
    /// DoSemantics and add their own checks after it; GetParameters, UpdateParameterRelatedInfo and
    /// SubNodeSymbol are inherited.
    /// </summary>
    internal class InstructionInstanceBase : FunctionBlockCall
    {
        #region "Enum"

        /// <summary>
        /// Groups instruction names by the operator that checks them; None is the value 0 and
        /// therefore what TryGetValue yields for an unknown name.
        /// </summary>
        private enum FunctionCategory
        {
            None,
            IECTimerFunction,
            IECCounterFunction,
            CommunicationSFB,
        }

        #endregion "Enum"

        #region "Field"

        /// <summary>
        /// Keys are upper-case names compared case-sensitively by the default comparer, so every
        /// lookup upper-cases its name first; each object builds its own table rather than sharing
        /// one.
        /// </summary>
        private Dictionary<string, FunctionCategory> m_FunNameToFunCategoryMapTable = new Dictionary<string, FunctionCategory>();
        /// <summary>
        /// Maps a category to its checking operator; a category with no entry, such as None, makes
        /// the checker report an illegal symbol.
        /// </summary>
        private Dictionary<FunctionCategory, ISclTreeNodeOperator> m_FunCategoryToFunObjectMapTable = new Dictionary<FunctionCategory, ISclTreeNodeOperator>();

        #endregion "Field"

        #region "Constructor"

        internal InstructionInstanceBase()
            : base()
        {
            // Fills the name table on construction so the checker can resolve every listed
            // instruction name.
            if (m_FunNameToFunCategoryMapTable.Count == 0)
            {
                ConstructFunNameToFunCategoryMapTable();
            }
        }

        #endregion "Constructor"

        #region "Private Methods"

        /// <summary>
        /// Each entry is a new operator; the counter and timer operators derive from this class, so
        /// each of them builds its own name table when created here. Dictionary.Add throws on a
        /// repeated key, so this can run at most once per instance.
        /// </summary>
        private void ConstructFunCategoryToFunObjectMapTable()
        {
            m_FunCategoryToFunObjectMapTable.Add(FunctionCategory.IECCounterFunction, new StandardIecCounterFunctionCall());
            m_FunCategoryToFunObjectMapTable.Add(FunctionCategory.IECTimerFunction, new StandardIecTimerFunctionCall());
            m_FunCategoryToFunObjectMapTable.Add(FunctionCategory.CommunicationSFB, new CommunicationSFBCall());

        }

        /// <summary>
        /// Keys must be unique and upper case; Add throws ArgumentException on a duplicate, which
        /// would abort the constructor. A name without a type suffix, such as CTU, sits beside
        /// typed variants like CTU_DINT, and all variants map to the same category.
        /// </summary>
        private void ConstructFunNameToFunCategoryMapTable()
        {
            m_FunNameToFunCategoryMapTable.Add("TON", FunctionCategory.IECTimerFunction);
            m_FunNameToFunCategoryMapTable.Add("TOF", FunctionCategory.IECTimerFunction);
            m_FunNameToFunCategoryMapTable.Add("TP", FunctionCategory.IECTimerFunction);
            m_FunNameToFunCategoryMapTable.Add("TONR", FunctionCategory.IECTimerFunction);
            m_FunNameToFunCategoryMapTable.Add("TON_TIME", FunctionCategory.IECTimerFunction);
            m_FunNameToFunCategoryMapTable.Add("TOF_TIME", FunctionCategory.IECTimerFunction);
            m_FunNameToFunCategoryMapTable.Add("TP_TIME", FunctionCategory.IECTimerFunction);
            m_FunNameToFunCategoryMapTable.Add("TONR_TIME", FunctionCategory.IECTimerFunction);
            m_FunNameToFunCategoryMapTable.Add("TON_LTIME", FunctionCategory.IECTimerFunction);
            m_FunNameToFunCategoryMapTable.Add("TOF_LTIME", FunctionCategory.IECTimerFunction);
            m_FunNameToFunCategoryMapTable.Add("TP_LTIME", FunctionCategory.IECTimerFunction);
            m_FunNameToFunCategoryMapTable.Add("TONR_LTIME", FunctionCategory.IECTimerFunction);
            m_FunNameToFunCategoryMapTable.Add("CTU_SINT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTD_SINT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTUD_SINT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTU_USINT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTD_USINT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTUD_USINT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTU", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTD", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTUD", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTU_INT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTD_INT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTUD_INT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTU_UINT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTD_UINT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTUD_UINT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTU_DINT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTD_DINT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTUD_DINT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTU_UDINT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTD_UDINT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTUD_UDINT", FunctionCategory.IECCounterFunction);


            m_FunNameToFunCategoryMapTable.Add("CTU_LINT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTD_LINT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTUD_LINT", FunctionCategory.IECCounterFunction);

            m_FunNameToFunCategoryMapTable.Add("CTU_ULINT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTD_ULINT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("CTUD_ULINT", FunctionCategory.IECCounterFunction);
            m_FunNameToFunCategoryMapTable.Add("TSEND", FunctionCategory.CommunicationSFB);
            m_FunNameToFunCategoryMapTable.Add("TUSEND", FunctionCategory.CommunicationSFB);
            m_FunNameToFunCategoryMapTable.Add("TRCV", FunctionCategory.CommunicationSFB);
            m_FunNameToFunCategoryMapTable.Add("TURCV", FunctionCategory.CommunicationSFB);
        }

        /// <summary>
        /// Resolves the called symbol, rejects a call written right after an expression other than
        /// +, - or *, derives the instruction name from the symbol or its parent and forwards to
        /// the operator registered for that name's category; returns that operator's result, or
        /// false after an error.
        /// </summary>
        private bool IsValidIECFunctionBlockCall(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            ISCLNode sclBaseNode = visitableNode as ISCLNode;
            ISCLIdent sclIdent = visitableNode as ISCLIdent; //Sub Routine Name

            // Only identifier nodes can name an instruction; the error is reported against the
            // same node seen as ISCLNode.
            if (sclIdent == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(SclParserMsg.S_INVALID_SFB_PROPERTY.ErrorCodeSymbol, sclBaseNode);
                return false;
            }

            bool isValid = true;
            ISymbol symbol = null;

            // A failed lookup returns false without a report of its own here.
            if (!Logic.SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, sclIdent, out symbol))
            {
                return false;
            }

            ISCLNode previousSiblingNode = ((ISCLNode)sclIdent).GetPrevSibOf(SCLNodeType.SqBrek);
            // With neither a preceding SqBrek nor a preceding SigPi sibling, a preceding Exp
            // sibling is allowed only if it is +, - or *; anything else is reported as an illegal
            // symbol on the identifier.
            if (previousSiblingNode == null && ((ISCLNode)sclIdent).GetPrevSibOf(SCLNodeType.SigPi) == null)
            {
                previousSiblingNode = ((ISCLNode)sclIdent).GetPrevSibOf(SCLNodeType.Exp);
                if (previousSiblingNode != null)
                {
                    ISCLBaseNode sclBaseNodePre = previousSiblingNode as ISCLBaseNode; //(+ or - or *)
                    // A predecessor that is not an ISCLBaseNode passes without this check.
                    if (sclBaseNodePre != null && (sclBaseNodePre.SI != SCL_SYNTAXINFOTYPE.SI_PLUS
                        && sclBaseNodePre.SI != SCL_SYNTAXINFOTYPE.SI_MINUS
                        && sclBaseNodePre.SI != SCL_SYNTAXINFOTYPE.SI_MULTI))
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(SclParserMsg.S_ILLEGAL_SYMBOL.ErrorCodeSymbol, (ISCLNode)sclIdent);
                        return false;
                    }
                }
            }
            
            // For a display name "%ton" the quotes are trimmed, giving %ton, upper-casing gives
            // %TON, and the strip below leaves TON, a timer key.
            string sclIdentVal = symbol.BasicInfo.DisplayName.Trim('\"').ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            // The length test keeps a lone % as it is instead of turning it into an empty string.
            if (sclIdentVal.StartsWith("%")  && sclIdentVal.Length > 1)
            {
                sclIdentVal = sclIdentVal.Substring(1);
            }
            // An unknown name falls back to the parent symbol's display name, normalized the same
            // way; with no parent the name stays unchanged and the repeated strip has nothing left
            // to remove.
            if(!m_FunNameToFunCategoryMapTable.ContainsKey(sclIdentVal)) {
                ISymbol tempSymbol = SymbolHelper.GetParentSymbol(symbol);
                if (tempSymbol != null)
                {
                    sclIdentVal = tempSymbol.BasicInfo.DisplayName.Trim('\"').ToUpper(System.Globalization.CultureInfo.InvariantCulture); 
                }
                if (sclIdentVal.StartsWith("%")  && sclIdentVal.Length > 1)
                {
                    sclIdentVal = sclIdentVal.Substring(1);
                }
            }
			FunctionCategory funcCategory = FunctionCategory.None;
			// A missing key leaves funcCategory at None.
			m_FunNameToFunCategoryMapTable.TryGetValue(sclIdentVal,out funcCategory);

			ISclTreeNodeOperator operationForFunction = null;
            m_FunCategoryToFunObjectMapTable.TryGetValue(funcCategory,out operationForFunction);
            
            // The operator's own DoSemantics decides validity; with no operator for the category
            // the call is reported as an illegal symbol on the whole node.
            if (operationForFunction != null)
            {
                isValid = operationForFunction.DoSemantics(semanticManager, visitableNode);
            }
            else
            {
                semanticManager.ErrorHandler.ReportSemanticError(SclParserMsg.S_ILLEGAL_SYMBOL.ErrorCodeSymbol, visitableNode as ISCLNode);
                return false;
            }
            return isValid;
        }

        #endregion "Private Methods"

        #region "Protected Methods"

        /// <summary>
        /// Checks an instruction-instance node in one of two shapes. A SimpIc node is a direct
        /// call: its symbol must not be in the Temp section, its parameters must be readable and
        /// every ParAs in the following ExpPaLi needs a SymPa and an Exp. Any other node is an
        /// access through an instance: its type goes to the parent expression and the SigPi sibling
        /// must carry an ONr other than -1. Structural errors return false at once, while invalid
        /// input expressions only clear the result.
        /// </summary>
        protected bool DoSemanticsForInstructionInstanceCalls(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            bool result = true;

            ISCLNode sclNode = visitableNode as ISCLNode;
            ISCLIdent sclIdent = visitableNode as ISCLIdent; //Sub Routine Name
            ISymbol symbol = null;

            if (sclNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(SclParserMsg.S_INVALID_SFB_PROPERTY.ErrorCodeSymbol, sclNode);
                return false;
            }
            if (sclNode.ClassType == SCLNodeType.SimpIc)
            {

                if (!Logic.SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, sclIdent, out symbol))
                {
                    return false;
                }
                // An instance declared in the Temp section is rejected and reported with the
                // identifier's text.
                if (symbol.BasicInfo.Section == Siemens.Welrator.Lang.Model.Idents.Section.Temp)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(SclParserMsg.S_SFB_INVALID_TEMP.ErrorCodeSymbol, (ISCLNode)sclIdent, ((ISCLNode)sclIdent).DeepText);
                    return false;
                }
                // Recorded before the parameter checks, so it stays set even when a later check
                // fails.
                SubNodeSymbol = symbol;
				ISymbol[] parameterSymbolStructure = null;
                int parameterLength,outputCountInParameterSymbolStructure;
                // GetParameters supplies the parameter symbols, their count and how many are
                // outputs; if they cannot be read the symbol is reported as illegal.
                if (!GetParameters(symbol, ref parameterSymbolStructure, out parameterLength, out outputCountInParameterSymbolStructure))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(SclParserMsg.S_ILLEGAL_SYMBOL.ErrorCodeSymbol, (ISCLNode)sclIdent);
                    return false;
                }
                UpdateParameterRelatedInfo(sclIdent, parameterSymbolStructure, parameterLength, outputCountInParameterSymbolStructure);

                List<ISymbol> inputOutputInOutParameterList = GetInputOutputInOutParameters(parameterSymbolStructure);
                inputOutputInOutParameterList = SortFormalParametersIdentInfoListBasedOnOnrValue(inputOutputInOutParameterList);

                // A call without a parameter list, or one marked as an error node, returns false
                // without a report of its own.
                ISCLNode parameterExpressionList = TreeTraveller.GetInstance.GetNextSiblingOf(sclIdent, SCLNodeType.ExpPaLi);
                if (parameterExpressionList == null)
                {
                    return false;
                }

                if(TreeTraveller.GetInstance.IsErrorNode(parameterExpressionList))
                {
                    return false;
                }

                // Each step searches from the node after the current one, so the loop visits every
                // ParAs among the list's children and ends when no further ParAs sibling exists.
                for (ISCLNode actualParamAssNode = TreeTraveller.GetInstance.GetNextSiblingOf(parameterExpressionList.FirstChild, SCLNodeType.ParAs);
                        actualParamAssNode != null;
                        actualParamAssNode = TreeTraveller.GetInstance.GetNextSiblingOf(actualParamAssNode.NextSib, SCLNodeType.ParAs))
                {
                    // Each assignment needs a SymPa naming the formal parameter and an Exp holding
                    // the actual value; either one missing stops the whole check.
                    ISCLSymPa paramIdentName = TreeTraveller.GetInstance.GetNextSiblingOf(actualParamAssNode.FirstChild, SCLNodeType.SymPa) as ISCLSymPa;
                    if (paramIdentName == null)
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(SclParserMsg.S_INVALID_SFB_PROPERTY.ErrorCodeSymbol, (ISCLNode)sclNode);
                        return false;
                    }

                    ISCLExpression exp = TreeTraveller.GetInstance.GetNextSiblingOf(actualParamAssNode.FirstChild, SCLNodeType.Exp) as ISCLExpression;
                    if (exp == null)
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(SclParserMsg.S_INVALID_SFB_PROPERTY.ErrorCodeSymbol, (ISCLNode)sclNode);
                        return false;
                    }

                    // Only SI_ASSIGN assignments have their expression checked; a failure is
                    // reported on the parameter name and clears result, but the loop goes on so
                    // each bad assignment gets its own error.
                    if (((ISCLBaseNode)actualParamAssNode).SI == SCL_SYNTAXINFOTYPE.SI_ASSIGN)
                    {


                        if (!Constructs.Statement.Assignment.IsValidIdentExpression(exp, semanticManager.LegacyIdentInfoTypeTranslator))
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(SclParserMsg.S_INVALID_SFB_INPUTPARAM_PROPERTY.ErrorCodeSymbol, (ISCLNode)paramIdentName);
                            result = false;
                        }
                    }
                }
            }
            else
            {
                // Outside SimpIc the node is expected inside an expression under a further node;
                // an error node two levels up ends the check without a report.
                if (TreeTraveller.GetInstance.IsErrorNode(sclNode.Parent.Parent))  
                {
                    return false;
                }

                // The SigPi searched for follows the parent expression and names the accessed
                // member; without it the access is reported as invalid.
                ISCLNode prevSib = sclNode.Parent.GetNextSibOf(SCLNodeType.SigPi);
                if (prevSib == null)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(SclParserMsg.S_INVALID_SFB_PROPERTY.ErrorCodeSymbol, (ISCLNode)sclNode);
                    return false;
                }
                ISCLExpression currectNodeExp = sclNode.Parent as ISCLExpression;
                // When the node's own symbol resolves, its translated type becomes the parent
                // expression's SplType; an undefined type is reported as not found.
                if (Logic.SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, sclIdent, out symbol))
                {
                    Siemens.Welrator.Lang.API.TypeSystem.ISplType nodeType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol);
                    if (UtilityClass.GetInstance.IsUndefType(nodeType))
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(SclParserMsg.SP_NOT_FOUND.ErrorCodeSymbol, sclNode);
                        return false;
                    }
                    else
                    {
                        currectNodeExp.SplType = nodeType;
                    }
                }
                if(Logic.SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, prevSib as ISCLIdent, out symbol)) {
                    // A resolved symbol for the SigPi whose ONr is -1 is reported as an invalid
                    // qualifier.
                    if (symbol.ParameterInfo.ONr == -1)
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(SclParserMsg.S_INVALID_QUALIFIER.ErrorCodeSymbol, prevSib);
                        return false;
                    }
                }
            }
            return result;
        }

        #endregion "Protected Methods"
    }
}
