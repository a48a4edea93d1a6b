using System;
using System.Diagnostics;
using System.Globalization;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Class used for semantic analysis of standard counter function
    /// </summary>
    internal sealed class StandardCounterFunctionCall : StandardCounterAndTimerFunctionCallBase
    {
        /// <summary>
        /// Performs the semantic analysis of a standard counter function call
        /// </summary>
        /// <param name="semanticManager">An instance of ISemanticManager interface</param>
        /// <param name="visitableNode">A visitable tree node</param>
        /// <returns>A logical value of true or false</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // A null manager is rejected up front because every error report and type translation
            // below goes through it.
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            // Each flag is set at most once per call by the parameter loop and checked only after
            // all parameters are seen, so parameter order does not matter.
            bool isParameterPVExist = false;
            bool isParameterSExist = false;
            bool isCounterNumberExist = false;
            bool isCounterDownVariableExist = false;
            bool isCounterUpVariableExist = false;
            bool isSemanticSuccess = true;
            bool isWithinIntegerRange = false;
            
            // Stays Undef until a visible parameter is processed; the counter-number case then
            // replaces it with the type derived from the parameter's valid types, which feeds the
            // range check.
            ISplType dataType = LegacyCommonTypesSupport.CommonTypes.Undef;
            string counterFunctionName = string.Empty;

            //Constant for counter up and counter down
            const string m_CounterUpFunction = "S_CU";
            const string m_CounterDownFunction = "S_CD";

            ISCLConst constNode = null;

            ISCLNode sclNode = visitableNode as ISCLNode;
            ISCLIdent sclCounterFunctionNameNode = visitableNode as ISCLIdent;
            Debug.Assert(sclCounterFunctionNameNode != null, "The formal in-parameter(visitableNode) should be a valid object of ISCLIdent interface!");

            ISymbol counterIdentInfo = null;
            // Without a resolved symbol the function name cannot be read, so analysis stops
            // without reporting an error here.
            if (SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, sclCounterFunctionNameNode, out counterIdentInfo) == false)
            {
                return false;
            }

            // A call with no actual-parameter list is rejected silently; missing-parameter errors
            // are only raised once the list exists.
            ISCLNode dataNode = TreeTraveller.GetInstance.GetNextSiblingOf(sclCounterFunctionNameNode, SCLNodeType.siNEActualParameter);

            if (dataNode == null)
            {
                return false;
            }

            // Quotes and case are stripped so a quoted or lower-case name still matches the
            // upper-case S_CU and S_CD constants.
            counterFunctionName = counterIdentInfo.BasicInfo.DisplayName.Trim('"').ToUpper(CultureInfo.InvariantCulture);
            const string m_PercentageSign = "%";
            // A leading percent sign is dropped so "%S_CU" compares as "S_CU"; a lone "%" is kept
            // as is to avoid an empty name.
            if (counterFunctionName.StartsWith(m_PercentageSign) && (counterFunctionName.Length > 1))
            {
                counterFunctionName = counterFunctionName.Substring(1);
            }
            
            const string counterCU = "S_CU";
            const string counterCD = "S_CD";
            for (ISCLNode currentActualParameter = TreeTraveller.GetInstance.GetNextSiblingOf(dataNode.FirstChild, SCLNodeType.siSingleActualParameter); currentActualParameter != null; currentActualParameter = TreeTraveller.GetInstance.GetNextSiblingOf(currentActualParameter.NextSib, SCLNodeType.siSingleActualParameter))
            {
                // Reset per parameter so a constant found in an earlier parameter is never
                // range-checked or PV-validated against a later one.
                constNode = null;
                ISCLSymPa symPaNode = TreeTraveller.GetInstance.GetNextSiblingOf(currentActualParameter.FirstChild, SCLNodeType.siSymPa) as ISCLSymPa;
                if (symPaNode == null)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_INVALID_COUNTER_TIMER_CALL, sclNode);
                    return (isSemanticSuccess = false);
                }

                // Only visible parameters are checked, so hidden parameters never set any of the
                // existence flags.
                if ((((ISCLNode)symPaNode).Parent as ISCLParam).Visible)
                {
                    ISCLExpression sclExpression = TreeTraveller.GetInstance.GetNextSiblingOf(currentActualParameter.FirstChild, SCLNodeType.siExpression) as ISCLExpression;
                    
                    if (sclExpression == null)
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_INVALID_COUNTER_TIMER_CALL, sclNode);
                        return (isSemanticSuccess = false);
                    }

                    dataType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(symPaNode.Symbol);
                    
                    // A primary-constant wrapper is unwrapped so the siConst test below sees the
                    // literal inside it.
                    if (sclExpression.SI == SCL_SYNTAXINFOTYPE.siPrimc)
                    {
                        ISCLExpression primc = TreeTraveller.GetInstance.GetPrimcExpression(sclExpression);
                        if (primc != null)
                        {
                            sclExpression = primc;
                        }
                    }
                    if (sclExpression.SI == SCL_SYNTAXINFOTYPE.siConst)
                    {
                        constNode = ((ISCLNode)sclExpression).FirstChild as ISCLConst;

                        if (constNode == null)
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_INVALID_COUNTER_TIMER_CALL, sclNode);
                            return (isSemanticSuccess = false);
                        }
                    }

                    if (currentActualParameter.SI == SCL_SYNTAXINFOTYPE.siSingleActualParameter &&
                        !Statement.Assignment.IsValidIdentExpression(sclExpression, semanticManager.LegacyIdentInfoTypeTranslator))
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_SYMBOL_NOT_SUPPORTED, sclExpression);
                        // This error does not stop the loop, so the remaining parameters are still
                        // checked and further errors reported.
                        isSemanticSuccess = false;
                    }
                    CheckConditionsCounterUpDownParameterSParameterPVExist(semanticManager, counterCU, counterCD, ref isParameterPVExist, ref isParameterSExist, ref isCounterNumberExist, ref isCounterDownVariableExist, ref isCounterUpVariableExist, ref isSemanticSuccess, ref dataType, counterFunctionName, constNode, symPaNode, sclExpression);
                    // Only untyped literals are range-checked, against the type recorded for this
                    // parameter; a typed constant already carries its own range.
                    if (sclExpression.SI == SCL_SYNTAXINFOTYPE.siConst && UtilityClass.GetInstance.IsUndefType(sclExpression.SplType))
                    {
                        isWithinIntegerRange = VerifyRange(semanticManager, constNode, dataType);
                        // Success is only ever lowered here, so an earlier failure is never reset
                        // to true.
                        if (isSemanticSuccess && !isWithinIntegerRange)
                        {
                            isSemanticSuccess = isWithinIntegerRange;
                        }
                    }
                }
            }
            // Cross-parameter rules run last because they need the flags gathered from every
            // parameter.
            isSemanticSuccess = ReportErrorParameterSExistCounterUpDownExist(semanticManager, m_CounterUpFunction, m_CounterDownFunction, isParameterPVExist, isParameterSExist, isCounterNumberExist, isCounterDownVariableExist, isCounterUpVariableExist, isSemanticSuccess, counterFunctionName, sclCounterFunctionNameNode);
            return isSemanticSuccess;
        }

        /// <summary>
        /// Report error if parameter S and Counter number/up/down does not exist
        /// </summary>
        /// <param name="semanticManager">An instance of ISemanticManager interface</param>
        /// <param name="m_CounterUpFunction">Reference to counter up function name</param>
        /// <param name="m_CounterDownFunction">Reference to counter down function name</param>
        /// <param name="isParameterPVExist">The flag value denotes whether the parameter PV is existing or not</param>
        /// <param name="isParameterSExist">The flag value denotes whether the parameter S is existing or not</param>
        /// <param name="isCounterNumberExist">The flag value denotes whether the counter number is existing or not</param>
        /// <param name="isCounterDownVariableExist">The flag value denotes whether the counter down variable is existing or not</param>
        /// <param name="isCounterUpVariableExist">The flag value denotes whether the counter up variable is existing or not</param>
        /// <param name="isSemanticSuccess">The flag value denotes whether the counter semantic is successful or not</param>
        /// <param name="counterFunctionName">Actual parameter name</param>
        /// <param name="subNode">A sub SCL node </param>
        /// <returns>A boolean value denotes success or failure of semantic analysis. True if it is successful and otherwise false</returns>
        private bool ReportErrorParameterSExistCounterUpDownExist(ISemanticManager semanticManager, string m_CounterUpFunction, string m_CounterDownFunction, bool isParameterPVExist, bool isParameterSExist, bool isCounterNumberExist, bool isCounterDownVariableExist, bool isCounterUpVariableExist, bool isSemanticSuccess, string counterFunctionName, ISCLIdent subNode)
        {
            // S and PV must be supplied together; either one alone is an error, and both absent is
            // accepted.
            if (isParameterSExist != isParameterPVExist)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_FUNCTION_INVALID_SYMBOLNAME_COUNTER, subNode);
                isSemanticSuccess = false;
            }

            if (CheckCompareCounterFunctionNameWithCounterUpDownFunction(m_CounterUpFunction, m_CounterDownFunction, isCounterNumberExist, isCounterDownVariableExist, isCounterUpVariableExist, counterFunctionName))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.COUNTER_DATATYPE_DOES_NOT_MATCH_BEHAVIOR, subNode);
                isSemanticSuccess = false;
            }
            return isSemanticSuccess;
        }

        /// <summary>
        /// Checks parameters S, Parameter PV exists and retrieves the Counter number, counter down and counter up variables and the data type
        /// </summary>
        /// <param name="semanticManager">An instance of ISemanticManager interface</param>
        /// <param name="m_CounterUpFunction">Reference to counter up function name</param>
        /// <param name="m_CounterDownFunction">Reference to counter down function name</param>
        /// <param name="isParameterPVExist">The flag value denotes whether the parameter PV is existing or not</param>
        /// <param name="isParameterSExist">The flag value denotes whether the parameter S is existing or not</param>
        /// <param name="isCounterNumberExist">The flag value denotes whether the counter number is existing or not</param>
        /// <param name="isCounterDownVariableExist">The flag value denotes whether the counter down variable is existing or not</param>
        /// <param name="isCounterUpVariableExist">The flag value denotes whether the counter up variable is existing or not</param>
        /// <param name="isSemanticSuccess">The flag value denotes whether the counter semantic is successful or not</param>
        /// <param name="dataType">A value denotes ISplType of that particular constant or variable</param>
        /// <param name="counterFunctionName">Actual parameter name</param>
        /// <param name="constNode">SCL constant node</param>
        /// <param name="symPaNode">Actual parameter node</param>
        /// <param name="sclExpression">Expression node</param>
        private void CheckConditionsCounterUpDownParameterSParameterPVExist(ISemanticManager semanticManager, string m_CounterUpFunction, string m_CounterDownFunction, ref bool isParameterPVExist, ref bool isParameterSExist, ref bool isCounterNumberExist, ref bool isCounterDownVariableExist, ref bool isCounterUpVariableExist, ref bool isSemanticSuccess, ref ISplType dataType, string counterFunctionName, ISCLConst constNode, ISCLSymPa symPaNode, ISCLExpression sclExpression)
        {
            // The parameter's ordinal number is remapped first so that the cases below mean the
            // same role for S_CU, S_CD and the general counter.
            int onrNumber = ((ISCLBiVa)symPaNode).ONr;
            switch (StringCompareInvariantCultureIgnoreCase(m_CounterUpFunction, m_CounterDownFunction, counterFunctionName, onrNumber))
            {
                case 0:
                    isCounterNumberExist = true;
                    dataType = semanticManager.LegacyIdentInfoTypeTranslator.GetSplTypefromTypeClass(GetDataTypeForMandatoryParameter((((ISCLNode)symPaNode).Symbol.ParameterInfo.ValidTypes)));
                    break;
                case 1:
                    isCounterDownVariableExist = true;
                    break;
                case 2:
                    isCounterUpVariableExist = true;
                    break;
                case 3:
                    isParameterSExist = true;
                    break;
                case 4:
                    isParameterPVExist = true;
                    // A PV constant without a symbol yet is resolved as a Word constant; failure
                    // to resolve is reported as an invalid value.
                    if (constNode != null && ((ISCLNode)constNode).Symbol == null)
                    {
                        ((ISCLNode)constNode).Symbol = semanticManager.IdentCacheChecker.GetConstIdentInfo((ISCLNode)constNode, new ISplType[] { LegacyCommonTypesSupport.CommonTypes.Word }, out bool isWithinRange, false);
                        if (((ISCLNode)constNode).Symbol == null || !isWithinRange)
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_INVALIDPARAMETERVALUE, sclExpression, SCLNodeType.siPWConst.ToString());
                            isSemanticSuccess = false;
                        }
                    }
                    // Even a resolved literal must also pass the digit check in ValidatePVParam.
                    if (sclExpression.SI == SCL_SYNTAXINFOTYPE.siConst && !ValidatePVParam(constNode))
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_INVALIDPARAMETERVALUE, sclExpression, SCLNodeType.siPWConst.ToString());
                        isSemanticSuccess = false;
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Checks whether the counter function name does not match the supplied counter parameters.
        /// </summary>
        /// <param name="isCounterNumberExist">The flag value denotes whether the counter number is existing or not</param>
        /// <param name="m_CounterUpFunction">Reference to counter up function name</param>
        /// <param name="m_CounterDownFunction">Reference to counter down function name</param>
        /// <param name="isCounterDownVariableExist">The flag value denotes whether the counter down variable is existing or not</param>
        /// <param name="isCounterUpVariableExist">The flag value denotes whether the counter up variable is existing or not</param>
        /// <param name="counterFunctionName">Actual parameter name</param>
        /// <returns>True if the counter function name does not match the parameters; otherwise false</returns>
        private bool CheckCompareCounterFunctionNameWithCounterUpDownFunction(string m_CounterUpFunction, string m_CounterDownFunction, bool isCounterNumberExist, bool isCounterDownVariableExist, bool isCounterUpVariableExist, string counterFunctionName)
        {
            // A mismatch is an up counter given a down input, a down counter given an up input, or
            // any call with no counter number.
            return (((counterFunctionName == m_CounterUpFunction) && isCounterDownVariableExist) || ((counterFunctionName == m_CounterDownFunction) && isCounterUpVariableExist) || !isCounterNumberExist);
        }

        /// <summary>
        /// Checks for string compare and returns the number of counter number
        /// </summary>
        /// <param name="m_CounterUpFunction">Reference to counter up function name</param>
        /// <param name="m_CounterDownFunction">Reference to counter down function name</param>
        /// <param name="counterFunctionName">Actual parameter name</param>
        /// <param name="onrNumber">Reference to the actual parameter number</param>
        /// <returns>Integer value</returns>
        private int StringCompareInvariantCultureIgnoreCase(string m_CounterUpFunction, string m_CounterDownFunction, string counterFunctionName, int onrNumber)
        {
            // S_CU lacks the down input, so every ordinal after the counter number is shifted by
            // one. Example: S_CU ordinal 1 becomes 2, the up-input case.
            if (string.Compare(counterFunctionName, m_CounterUpFunction, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                if (onrNumber > 0)
                {
                    onrNumber += 1;
                }
            }
            else if (string.Compare(counterFunctionName, m_CounterDownFunction, StringComparison.InvariantCultureIgnoreCase) == 0 && onrNumber > 1)
            {
                onrNumber += 1;
            }
            return onrNumber;
        }

        /// <summary>
        /// Validates the value for PV parameter in Counter
        /// </summary>
        /// <param name="constNode">SCL constant node</param>
        /// <returns>True if PV parameter is valid otherwise false </returns>
        private bool ValidatePVParam(ISCLConst constNode)
        {
            bool isValidPV = false;
            string constant = ((ISCLNode)constNode)?.Symbol?.ConstantInfo?.ValueText;
            // A missing symbol or empty value text leaves the result false, so such a constant
            // fails validation.
            if (constNode != null && ((ISCLNode)constNode).Symbol != null && !string.IsNullOrEmpty(constant))
            {
                string hexNum = string.Empty;
                string binValue = string.Empty;
                Int64 decNum = 0;
                Int64 andBits = 0;

                // The value text must be decimal digits; anything else makes Convert throw.
                decNum = Convert.ToInt64(constant, CultureInfo.InvariantCulture);

                hexNum = decNum.ToString("X", CultureInfo.InvariantCulture);
                // More than four hex digits, e.g. 70000 = 0x11170, is out of range for a 16-bit
                // value.
                if (hexNum.Length > 4)
                {
                    return isValidPV;
                }
                else if (hexNum.Length == 4 && (decNum >> 12) > 7)
                {
                    return isValidPV;
                }


                // The low three hex digits must each be 0 to 9. Example: 0x0999 passes, 0x009A
                // fails on A.
                andBits = Convert.ToInt64(decNum, CultureInfo.InvariantCulture) & 0xfff;
                binValue = andBits.ToString("X", CultureInfo.InvariantCulture);

                for (int i = 0; i < binValue.Length; i++)
                {
                    string str = binValue.Substring(i, 1);
                    if (str != null)
                    {
                        if (Convert.ToInt16(str, 16) > 9)
                        {
                            return isValidPV = false;
                        }
                        else
                        {
                            // True only once at least one digit has passed; any digit above 9
                            // returns false at once.
                            isValidPV = true;
                        }
                    }
                }
            }
            return isValidPV;
        }
    }
}
