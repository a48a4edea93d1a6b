using System;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Section = Siemens.Welrator.Lang.Model.Idents.Section;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using SymItem = Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.Compatibility.IdentInfoSymbol;
using Siemens.Welrator.Lang.API.TypeSystem;
using StandardFunctionCall = Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines.StandardFunctionCall;
using ISCLNode = Siemens.Welrator.PlcLanguages.SclPLL.ISCLNode;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Semantic checks for parameter assignments in calls.
    /// </summary>
    partial class ParamAssignment : Assignment
    {
        /// <summary>
        /// The three kinds of right-hand expression a parameter value can take: a primary constant,
        /// an address offset and a selection or slice.
        /// </summary>
        public enum ExpressionType
        {
            PrimeC,
            AddOff,
            SelSlice
        }

        StandardFunctionCall m_StandardFunctionCall = new StandardFunctionCall();

        /// <summary>
        /// Method name: RulesOutputParameterToRemoteFBToFC
        /// This method returns true, if output parameter of type Remote pointing is assigned local FB ,remote FB to local FC 
        /// Such assignments are not allowed
        /// else
        /// this method returns false if FC to FB for all CPU's
        /// true if CPU's are  S7-1200 & S7-1500-> FB to FC
        /// </summary>
        /// <param name="rulesOutput"></param>
        /// <returns></returns>
        private bool RulesOutputParameterToRemoteFBToFC(ISemanticManager semanticManager,RulesOutput rulesOutput)
        {
        
            if (rulesOutput == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object rulesCpu = null;
            // TryGetValue leaves rulesCpu null when the current CPU has no entry, so an unlisted
            // CPU rejects the assignment.
            rulesOutput.RulesCPUDictionary.TryGetValue(currentCpu, out rulesCpu);

            if (rulesCpu == null)
            {
                return false;
            }
            // The exact type is compared, not "is", so a subclass of a rules class matches none of
            // these branches and ends in false.
            if (rulesCpu.GetType() == typeof(RulesClassicOutput))
            {
                return false;                
            }
            else if (rulesCpu.GetType() == typeof(RulesPlus1200Output)  ||
                     rulesCpu.GetType() == typeof(RulesPlus1500Output))
            {
                // Only the S7-1200/S7-1500 rule sets defer to the right symbol's type; classic
                // CPUs reject the assignment outright.
                return ParamAssignmentUtility.GetInstance.IsValidParamterToRemoteTypeParamAssignmentForAllCalls(GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
                
            }

            return false;
        }

        /// <summary>
        /// Method name: RulesInOutParameterToRemoteFBToFC
        /// This method returns false, if inout parameter of type Remote pointing is assigned local FC,remote FC to local FC 
        /// Such assignments are allowed & passed on to other rule sets to determine similar outcome
        /// else
        /// this method returns false if C to C or  FC to FC
        /// true if CPU's are  S7-1200 & S7-1500-> FB to FC
        /// </summary>
        /// <param name="rulesInOut"></param>
        /// <returns></returns>
        private bool RulesInOutParameterToRemoteFBToFC(ISemanticManager semanticManager, RulesInOut rulesInOut)
        {
            // Method To Check Inout Parameter To Remote-Type Parameter Assignment When CPU is 'S7-1200/S7-1500'
            if (rulesInOut == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object rulesCpu = null;
            // Same lookup as for outputs: a CPU missing from the dictionary yields false.
            rulesInOut.RulesCPUDictionary.TryGetValue(currentCpu, out rulesCpu);

            if (rulesCpu == null)
            {
                return false;
            }
            if (rulesCpu.GetType() == typeof(RulesClassicInOut))
            {
                return false;
            }
            else if ((rulesCpu.GetType() == typeof(RulesPlus1200InOut)) ||
                     rulesCpu.GetType() == typeof(RulesPlus1500InOut))
            {
                // As with outputs, only the 1200/1500 rule sets look at the right symbol.
                return ParamAssignmentUtility.GetInstance.IsValidParamterToRemoteTypeParamAssignmentForAllCalls(GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
            }           
            return false;
        }

        /// <summary>
        /// Inputs get no FB-to-FC specific rule; they share the general input-to-remote check.
        /// </summary>
        private bool RulesInputParameterToRemoteFBToFC(ISemanticManager semanticManager, RulesInput rulesInput)
        {
            return RulesInputParameterToRemote(semanticManager, rulesInput);
        }

        /// <summary>
        /// Method name: CheckParameterToRemoteTypeFBToFB
        /// This method looks up the rule for the section of the parameter in the left expression
        /// and checks the parameter to remote type assignment between FB and FB.
        /// </summary>
        /// <returns></returns>
        private bool CheckParameterToRemoteTypeFBToFB(ISemanticManager semanticManager, RulesForFBToFB rulesForFBToFB)
        {
            if (rulesForFBToFB == null)
            {
                return false;
            }
            object rulesSection = null;
            // The rule is chosen by the section of the left-hand parameter (input, in/out or
            // output); a section without an entry rejects the assignment.
            rulesForFBToFB.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out rulesSection);

            if (rulesSection == null)
            {
                return false;
            }
            // Each section maps to its own rules class, and an unexpected class falls through to
            // false.
            if (rulesSection.GetType() == typeof(RulesInput))
            {
                return RulesInputParameterToRemoteFBToFB(semanticManager, rulesSection as RulesInput);
            }
            else if (rulesSection.GetType() == typeof(RulesInOut))
            {
                return RulesInOutParameterToRemoteFBToFB(semanticManager, rulesSection as RulesInOut);
            }
            else if (rulesSection.GetType() == typeof(RulesOutput))
            {
                return RulesOutputParameterToRemoteFBToFB(semanticManager, rulesSection as RulesOutput);
            }
            return false;
        }

        /// <summary>
        /// Method: RulesOutputParameterToRemoteFBToFB
        /// This method returns false, if output parameter of type Remote pointing is assigned local FC,remote FC to local FC 
        /// Such assignments are allowed 
        /// else
        /// this method returns false if C to C or  FC to FC 
        /// true if CPU's are  S7-1200 & S7-1500-> FB to FC
        /// FB to FB
        /// </summary>
        /// <param name="rulesOutput"></param>
        /// <returns></returns>
        private bool RulesOutputParameterToRemoteFBToFB(ISemanticManager semanticManager, RulesOutput rulesOutput)
        {
            if (rulesOutput == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object rulesCpu = null;
            // A missing CPU entry gives false, as in the FB-to-FC case.
            rulesOutput.RulesCPUDictionary.TryGetValue(currentCpu, out rulesCpu);

            if (rulesCpu == null)
            {
                return false;
            }
            if (rulesCpu.GetType() == typeof(RulesClassicOutput))
            {
                return false;
            }
            else if (rulesCpu.GetType() == typeof(RulesPlus1200Output) ||
                     rulesCpu.GetType() == typeof(RulesPlus1500Output))
            {
                // This is the same utility call as for FB-to-FC, so both call kinds follow one
                // rule on 1200/1500.
                return ParamAssignmentUtility.GetInstance.IsValidParamterToRemoteTypeParamAssignmentForAllCalls(GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
            }
            return false;
        }

        /// <summary>
        /// Method: RulesInOutParameterToRemoteFBToFB
        /// This method returns false, if inout parameter of type Remote pointing is assigned local FC,remote FC to local FC 
        /// Such assignments are allowed & passed on to other rule sets to determine similar outcome
        /// else
        /// this method returns false if C to C or  FC to FC 
        /// true if CPU's are  S7-1200 & S7-1500-> FB to FC
        /// FB to FB
        /// </summary>
        /// <param name="rulesInOut"></param>
        /// <returns></returns>
        private bool RulesInOutParameterToRemoteFBToFB(ISemanticManager semanticManager, RulesInOut rulesInOut)
        {
            // Method To Check Inout Parameter To Remote-Type Parameter Assignment 
            if (rulesInOut == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object rulesCpu = null;
            // Same CPU lookup as the output variant; only the rules classes checked differ.
            rulesInOut.RulesCPUDictionary.TryGetValue(currentCpu, out rulesCpu);

            if (rulesCpu == null)
            {
                return false;
            }
            if (rulesCpu.GetType() == typeof(RulesClassicInOut))
            {
                return false;
            }
            else if ((rulesCpu.GetType() == typeof(RulesPlus1200InOut)) ||
                     rulesCpu.GetType() == typeof(RulesPlus1500InOut))
            {
                return ParamAssignmentUtility.GetInstance.IsValidParamterToRemoteTypeParamAssignmentForAllCalls(GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
            }
            return false;
        }

        /// <summary>
        /// Inputs share the general remote check for FB-to-FB calls as well.
        /// </summary>
        private bool RulesInputParameterToRemoteFBToFB(ISemanticManager semanticManager, RulesInput rulesInput)
        {
            return RulesInputParameterToRemote(semanticManager, rulesInput);
        }



        /// <summary>
        /// Method: CheckVarAbsToElementaryTypesParamAssignRules
        /// This method checks parameter assignment between VarAbs to Elementary types CallerIdentInfo to CalleeIdentInfo
        /// depending upon the section of the parameter in the left expression
        /// </summary>
        /// <returns></returns>
        private bool CheckVarAbsToElementaryTypesParamAssignRules()
        {
            // A freshly constructed object is never null, so the outer branch always runs.
            VarAbsToElementaryType varAbsType = new VarAbsToElementaryType();
            if (varAbsType != null)
            {
                // The rule is looked up first by the caller's block type, then by the callee's.
                object rulesVarAbs = GetRuleType(varAbsType, CallerIdentInfoType);
                if (rulesVarAbs == null)
                {
                    return false;
                }
                if (rulesVarAbs.GetType() == typeof(VarAbsToElementaryTypeForCallee))
                {
                    object rulesCalleeType = GetRuleType(rulesVarAbs as VarAbsToElementaryTypeForCallee, CalleeIdentInfoType);
                    // If no callee-specific rule matches, the code falls through and returns true,
                    // so only a matching rule can reject.
                    if ((rulesCalleeType != null) && (rulesCalleeType.GetType() == typeof(RuleVarAbsToElementaryType)))
                    {
                        // EN and ENO are accepted even when their section is not one of the valid
                        // sections.
                        if (ParamAssignmentUtility.GetInstance.IsValidSection(LeftSymbolInfoSection) || IsLeftValueOutputParam())
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        private bool IsLeftValueOutputParam()
        {
            // EN and ENO are recognised by display name only; the comparison is case-sensitive.
            if ((GetLeftSymbolInfo().BasicInfo.DisplayName == "ENO")
                || (GetLeftSymbolInfo().BasicInfo.DisplayName == "EN"))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Method: CheckVarAbsToDerivedTypesParamAssignRules
        /// This method checks parameter assignment between VarAbs to Derived types CallerIdentInfoType to CalleeIdentInfoType
        /// depending upon the section of the parameter in the left expression
        /// </summary>
        /// <returns></returns>
        private bool CheckVarAbsToDerivedTypesParamAssignRules(TargetCpu currentCpu)
        {
            if (ParamAssignmentUtility.GetInstance.IsValidSection(LeftSymbolInfoSection))
            {
                // Derived-type assignments are only allowed on S7-1200 and S7-1500, and only for
                // valid sections.
                if ((currentCpu == TargetCpu.AS1200) || (currentCpu == TargetCpu.AS1500))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Method: CheckVarAbsToParametersTypeRule
        /// This method is mainly to check if the left expression of a parameter assignment statement in a call which is of VarAbsToParameters type , 
        /// is either a Number,REMOTE or POINTER type and is assigned to the attyribute of the VarAbsToParameters LeftValue is Section dependent.
        /// </summary>
        /// <param name="rulesParameterType"></param>
        /// <returns></returns>
        private bool CheckVarAbsToParametersTypeRule(RulesVarAbsToParameterType rulesParameterType)
        {
            bool rule = true;
            // The rule is chosen by the type of the left-hand parameter; an unknown type returns
            // false at once.
            object leftTypeRule = GetRuleType(rulesParameterType, LeftTypeNode.SplType);
            if (leftTypeRule == null)
            {
                return false;
            }
            if (leftTypeRule.GetType() == typeof(VarAbsToNumberType))
            {
                rule = CheckValidVarAbsToNumberType(leftTypeRule as VarAbsToNumberType);
            }

            else if (leftTypeRule.GetType() == typeof(VarAbsToAnyPointerType))
            {
                rule = CheckVarAbsToAnyPointerTypeParamAssignment(leftTypeRule as VarAbsToAnyPointerType);
            }

            else if (leftTypeRule.GetType() == typeof(VarAbsToRemoteType))
            {
                // A remote-type left side is always rejected here.
                rule = false;
            }
            else if (leftTypeRule.GetType() == typeof(VarAbsToVariantType))
            {
                // For a variant type with an invalid section, rule keeps its initial true, so the
                // assignment is still accepted.
                if (ParamAssignmentUtility.GetInstance.IsValidSection(LeftSymbolInfoSection))
                {
                    rule = true;
                }
            }
            else if (leftTypeRule.GetType() == typeof(VarAbsToParameterType))
            {
                rule = true;
            }
            else
            {
                return false;
            }
            return rule;
        }

        /// <summary>
        /// Method: CheckValidVarAbsToAnyPointerTypeParamAssignment
        /// This checks if a Left Expression of type VarAbsToAnyPointer is assigned a pointer-* type variable (present in case of Functions)
        /// or VarAbs type variable present in case of Method Call
        /// </summary>
        /// <param name="varAbsToAnyType"></param>
        /// <returns></returns>
        private bool CheckVarAbsToAnyPointerTypeParamAssignment(VarAbsToAnyPointerType varAbsToAnyType)
        {
            if (varAbsToAnyType == null)
            {
                return false;
            }
            
            object rightTypeRule = null;
            // Despite its name, rightTypeRule is keyed by the left parameter's section.
            varAbsToAnyType.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out rightTypeRule);

            if (null == rightTypeRule)
            {
                return false;
            }
            if ((rightTypeRule.GetType() == typeof(RulesInput)) || (rightTypeRule.GetType() == typeof(RulesInOut)))
            {
                // A constant passed to an input or in/out is accepted but marked for a warning
                // instead of an error.
                if (RightSymbolInfoSection == Section.Constant)
                {
                    IsThrowWarning = true;
                }
                return true;
            }
            else if (rightTypeRule.GetType() == typeof(RulesOutput))
            {
                // Outputs are accepted only when an FB or FC caller passes them to an FC callee;
                // any other pairing returns false.
                if ((ParamAssignmentUtility.GetInstance.IsCallerFBType(CallerIdentInfoType)) ||
                    (ParamAssignmentUtility.GetInstance.IsCallerFCType(CallerIdentInfoType)))
                {
                    if (ParamAssignmentUtility.GetInstance.IsCalleeFCType(CalleeIdentInfoType))
                    {
                        if (RightSymbolInfoSection == Section.Constant)
                        {
                            IsThrowWarning = true;
                        }
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Method: GetRuleType
        /// This method returns an object of type rule on the basis of type variation of the parameters in an assignment statement of a call.
        /// </summary>
        private object GetRuleType(RulesDataTypeMap dataTypeMap, ISplType splType)
        {
            if (splType == null)
            {
                return null;
            }            
            
            object ruleMapObject = null;

            // The type class is tried first; the exact SCL type is used only when no class entry
            // exists, so a class rule wins over a type rule.
            if (dataTypeMap.RulesMapDictionary.TryGetValue(splType.TypeClass, out ruleMapObject) == false)
            {
                dataTypeMap.RulesMapForSclTypesDictionary.TryGetValue(splType, out ruleMapObject);
            }
            
            return ruleMapObject;
        }

        /// <summary>
        /// Method: CheckValidVarAbsToNumberType
        /// This method checks if a rule governs a VarAbsToNumbers.
        /// </summary>
        /// <param name="varAbsToNumberType"></param>
        /// <returns></returns>
        private bool CheckValidVarAbsToNumberType(VarAbsToNumberType varAbsToNumberType)
        {
            if(varAbsToNumberType == null)
            {
                return false;
            }

            object rightTypeRule = null;
            // Every branch below returns false, so a number-typed left side is never accepted.
            varAbsToNumberType.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out rightTypeRule);

            if (rightTypeRule == null)
            {
                return false;
            }
            if ((rightTypeRule.GetType() == typeof(RulesInput)) ||
                (rightTypeRule.GetType() == typeof(RulesOutput)) ||
                (rightTypeRule.GetType() == typeof(RulesInOut)))
            {
                return false;
            }
            return false;
        }
        
        /// <summary>
        /// Method: IsValidDotExpressionParamAssignment
        /// This method tests if a dot expression on the right side is a valid parameter value.
        /// </summary>
        /// <param name="rightExpression"></param>
        /// <returns></returns>
        private bool IsValidDotExpressionParamAssignment(ISemanticManager semanticManager, ISCLExpression rightExpression)
        {
            bool valid = false;

            // An empty dot expression reports SCLP_SEM_762 and is rejected.
            if (rightExpression.FirstChild == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCLP_SEM_762, rightExpression);
            }
            else
            {                
                // Only the last member of the dot chain is resolved; when it has no symbol the
                // assignment is rejected without an error.
                ISCLIdent compareIdent = rightExpression.LastChild as ISCLIdent;
                ISymbol symbol = null;
                if (SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, compareIdent, out symbol))
                {
                    valid = IsValidVarParamAssignment(semanticManager);
                }
            }

            return valid; 
        }

        /// <summary>
        /// Method: IsValidIndExpressionParamAssignment
        /// This method tests if an indexed expression on the right side is a valid parameter value.
        /// </summary>
        /// <param name="rightExpression"></param>
        /// <returns></returns>
        private bool IsValidIndExpressionParamAssignment(ISemanticManager semanticManager, ISCLExpression rightExpression)
        {
            ISymbol symbolInfo = null;
            ISCLIdent ident = null;
            
                // The ident must resolve to a symbol before validation; otherwise false is
                // returned with no error reported.
                ident = TreeTraveller.GetInstance.GetIdentNode(rightExpression, semanticManager.LegacyIdentInfoTypeTranslator) as ISCLIdent;
                if (ident == null)
                {
                    return false;
                }
                
                if (!SclTreeNodeOperatorBase.TryGetSymbol(semanticManager,ident, out symbolInfo))
                {
                    return false;
                }
            
                // The resolved symbol replaces the right symbol info before validation, so later
                // checks see the indexed variable.
                SetRightSymbolInfo(symbolInfo, semanticManager.LegacyIdentInfoTypeTranslator);

                return IsValidVarParamAssignment(semanticManager);
        }
                
        /// <summary>
        /// Method: IsValidComplexExprParameterAssignment
        /// This method tests if the Right expression is a complex expression e.g Function call, StdLib function call
        /// </summary>
        /// <returns></returns>
        private bool IsValidComplexExprParameterAssignment()
        {            
            // Complex expressions such as function calls are only accepted as input values.
            if (IsInputSection())
                return true;
            
            return false;
        }

        private bool IsInputSection()
        {
            // EN and a parameter with ONr -5 count as inputs even when their section says
            // otherwise.
            if ((LeftSymbolInfoSection == Section.Input) || (GetLeftSymbolInfo().BasicInfo.DisplayName == "EN") ||
                (GetLeftSymbolInfo().ParameterInfo.ONr == -5))
            {
                return true;
            }
            return false;
        }

        private bool IsOutputSection()
        {
            // ENO counts as an output whatever its section.
            if ((LeftSymbolInfoSection == Section.Output) || (GetLeftSymbolInfo().BasicInfo.DisplayName == "ENO"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Method : IsValidOutputOrInoutSectionConstantAssignment
        /// This method tests that only NIL constant can be assigned to OUTPUT or INOUT parameter of a method.
        /// </summary>
        /// <returns></returns>
        private bool IsValidOutputOrInoutSectionConstantAssignment()
        {
            // A constant may be given to an OUTPUT or INOUT parameter only when it is the null
            // constant.
            return ((LeftSymbolInfoSection == Section.InOut || LeftSymbolInfoSection == Section.Output) &&
              ParamAssignmentUtility.GetInstance.IsNullConstant(RightExpression.FirstChild as ISCLBaseNode));
        }
    }
}
