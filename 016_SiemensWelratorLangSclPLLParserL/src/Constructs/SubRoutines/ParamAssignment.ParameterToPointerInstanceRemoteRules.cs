/*
 * Decides whether a parameter assignment in a call is allowed when the parameter is of the
 * parameter-to-any, pointer, instance or remote kind, by walking nested rule tables down to a
 * final check on the right-hand symbol. Each pointer and remote check first picks a rule set from
 * the caller's ident type and then from the callee's, giving one of four FB/FC caller-to-callee
 * combinations. Each combination's RulesMapDictionary is keyed by the left symbol's section, and
 * the chosen section rules hold a RulesCPUDictionary keyed by the parser's current CPU. The exact
 * runtime type of the CPU rule object (classic, Plus1500 or Plus1200) then selects a validator in
 * the ParamAssignmentUtility singleton or a local switch over the right symbol's type class.
 * Several validators share the instance's IsThrowWarning flag, which is read before the call and
 * written back afterwards, so a warning raised here stays visible on the instance.
 */
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Parameter Assignment 
    /// </summary>
    internal partial class ParamAssignment : Assignment
    {
        /// <summary>
        /// Validates an in/out parameter assignment in the parameter-to-any FB-to-FB case by
        /// looking up the CPU rule object for the parser's current CPU. Classic and Plus1500 rules
        /// hand the right-hand symbol to two different ParamAssignmentUtility validators. Plus1200
        /// rules, any other rule type, a missing CPU entry and a null rule set all yield false. No
        /// warning flag is passed, so IsThrowWarning is left as it was.
        /// </summary>
        private bool RulesInOutParameterToAnyFBToFB(ISemanticManager semanticManager, RulesInOut rulesInOut)
        {
            if (rulesInOut == null)
            {
                return false;
            }
            // The current CPU is the key into RulesCPUDictionary; a CPU with no entry leaves type
            // null, and the check below then ends with false.
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object type = null;
         
            rulesInOut.RulesCPUDictionary.TryGetValue(currentCpu, out type);

            if (type == null)
            {
                return false;
            }

            // Matching uses the exact runtime type, so a subclass of RulesClassicInOut would not
            // take this branch and would fall through to the final false.
            if (type.GetType() == typeof(RulesClassicInOut))
            {
                return ParamAssignmentUtility.GetInstance.IsValidParamterToAnyTypeParamAssignmentFBToAllCalls(GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator); 
            }
            else if (type.GetType() == typeof(RulesPlus1500InOut))
            {
                return ParamAssignmentUtility.GetInstance.IsValidParamterToAnyTypeParamAssignmentFBToAllCallsForPlus(GetRightSymbolInfo(),semanticManager.LegacyIdentInfoTypeTranslator);
            }
            else if(type.GetType() == typeof(RulesPlus1200InOut))
            {
                // Plus1200 has its own branch but the same result as an unrecognised rule type:
                // the assignment is rejected whatever the right-hand symbol is.
                return false;
            }
            return false;
        }
        /// <summary>
        /// Input-section counterpart of the method above. It adds no lookup of its own and passes
        /// straight to RulesParameterToAnyFCFBInput, so the FB-to-FB input rule is exactly that
        /// shared FC/FB input rule.
        /// </summary>
        private bool RulesInputParameterToAnyFBToFB(ISemanticManager semanticManager, RulesInput rulesInput)
        {           
            return RulesParameterToAnyFCFBInput(semanticManager,rulesInput);
        }
        /// <summary>
        /// Entry point of the pointer checks. It resolves the caller-specific rule object with
        /// GetRuleType keyed by CallerIdentInfoType, then dispatches to the FB-callee or FC-callee
        /// check, which repeats the lookup with CalleeIdentInfoType. A null rule set or a null
        /// lookup result fails. Unlike the section and CPU levels, a rule object that is neither
        /// callee type leaves isValid at its initial true, so such an assignment passes.
        /// </summary>
        private bool CheckParameterToPointerTypeParamAssignment(ISemanticManager semanticManager, ParameterToPointerType ParameterToPointerTypeForCaller)
        {
            if (ParameterToPointerTypeForCaller == null)
            {
                return false;
            }
            bool isValid = true;
            // A null result means no pointer rules exist for this caller ident type, and the
            // assignment is rejected.
            object ruleType = GetRuleType(ParameterToPointerTypeForCaller, CallerIdentInfoType);
            
            if (ruleType == null)
            {
                return false;
            }
            if (ruleType.GetType() == typeof(ParameterToPointerTypeForFBCallee))
            {
                isValid = CheckParameterToPointerTypeParamAssignmentForFBCallee(semanticManager, ruleType as ParameterToPointerTypeForFBCallee);
            }
            else if (ruleType.GetType() == typeof(ParameterToPointerTypeForFCCallee))
            {
                isValid = CheckParameterToPointerTypeParamAssignmentForFCCallee(semanticManager, ruleType as ParameterToPointerTypeForFCCallee);
            }
            return isValid;
        }
        /// <summary>
        /// FB-callee level of the pointer dispatch: the rule object found for CalleeIdentInfoType
        /// is either RulesForFBToFB or RulesForFBToFC, and each then narrows the rules by the left
        /// symbol's section. As at the caller level, any other rule type returns the initial true,
        /// while a null argument or a failed lookup returns false.
        /// </summary>
        private bool CheckParameterToPointerTypeParamAssignmentForFBCallee(ISemanticManager semanticManager, ParameterToPointerTypeForFBCallee ParameterToPointerTypeForFBCallee)
        {
            bool isValid = true;
            if (ParameterToPointerTypeForFBCallee == null)
            {
                return false;
            }
            object ruleType = GetRuleType(ParameterToPointerTypeForFBCallee, CalleeIdentInfoType);
            
            if (ruleType == null)
            {
                return false;
            }
            if (ruleType.GetType() == typeof(RulesForFBToFB))
            {
                isValid = CheckParameterToPointerTypeFBToFB(semanticManager, ruleType as RulesForFBToFB);
            }
            else if (ruleType.GetType() == typeof(RulesForFBToFC))
            {
                isValid = CheckParameterToPointerTypeFBToFC(semanticManager, ruleType as RulesForFBToFC);
            }
            return isValid;
        }
        /// <summary>
        /// Same shape as the FB-callee method, for the FC-callee rule set. The CalleeIdentInfoType
        /// lookup selects RulesForFCToFB or RulesForFCToFC; any other type returns true, and a null
        /// input or lookup returns false.
        /// </summary>
        private bool CheckParameterToPointerTypeParamAssignmentForFCCallee(ISemanticManager semanticManager, ParameterToPointerTypeForFCCallee ParameterToPointerTypeForFCCallee)
        {
            bool isValid = true;
            if (ParameterToPointerTypeForFCCallee == null)
            {
                return false;
            }
            object ruleType = GetRuleType(ParameterToPointerTypeForFCCallee, CalleeIdentInfoType);
            
            if (ruleType == null)
            {
                return false;
            }
            if (ruleType.GetType() == typeof(RulesForFCToFB))
            {
                isValid = CheckParameterToPointerTypeFCToFB(semanticManager, ruleType as RulesForFCToFB);
            }
            else if (ruleType.GetType() == typeof(RulesForFCToFC))
            {
                isValid = CheckParameterToPointerTypeFCToFC(semanticManager, ruleType as RulesForFCToFC);
            }
            return isValid;
        }
        /// <summary>
        /// Final step for pointer input assignments, called from all four caller/callee
        /// combinations. The argument must be non-null because GetType is called on it directly,
        /// and each caller here returns false on a null CPU rule object before getting this far.
        /// Classic and Plus1500 input rules use different ParamAssignmentUtility validators, and
        /// both may set the warning flag. Plus1200 and any other type give false.
        /// </summary>
        private bool RulesParameterToPointerFCFBInput(object ruleCPUType,ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator) 
        {
            // IsThrowWarning is copied into a local so it can be passed by ref, then written back
            // once the validator returns; without the write-back, a warning raised by the
            // validator would be lost.
            bool isThrowWarning = IsThrowWarning;
            if (ruleCPUType.GetType() == typeof(RulesClassicInput))
            { 
                bool isValid = ParamAssignmentUtility.GetInstance.IsValidParamterToPointerTypeParamAssignmentClassicInput(GetRightSymbolInfo(), ref isThrowWarning,legacyIdentInfoTypeTranslator);
                IsThrowWarning = isThrowWarning;
                return isValid;
            }
            else if (ruleCPUType.GetType() == typeof(RulesPlus1500Input))
            {
                bool isValid = ParamAssignmentUtility.GetInstance.IsValidParamterToPointerTypeParamAssignmentPlusInput(GetRightSymbolInfo(), ref isThrowWarning, legacyIdentInfoTypeTranslator);
                IsThrowWarning = isThrowWarning;
                return isValid;
            }
            else if (ruleCPUType.GetType() == typeof(RulesPlus1200Input))
            {
                // Plus1200 has no pointer input rule that can pass.
                return false;
            }
            return false;
        }
        /// <summary>
        /// Final step for pointer in/out assignments on the FB-to-FC and FB-to-FB paths. Only the
        /// classic rule uses the FB-specific validator and the warning flag. Plus1500 uses the
        /// AllCalls validator without the flag, and Plus1200 is rejected. Like the input step, it
        /// calls GetType on a value its callers have already null-checked.
        /// </summary>
        private bool RulesParameterToPointerFBInOut(object ruleCPUType,ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator) 
        {
            if (ruleCPUType.GetType() == typeof(RulesClassicInOut))
            {
                bool isThrowWarning = IsThrowWarning;
                bool isValid = ParamAssignmentUtility.GetInstance.IsValidParamterToPointerTypeParamAssignmentForFBToAllCalls(GetRightSymbolInfo(), ref isThrowWarning, legacyIdentInfoTypeTranslator); 
                IsThrowWarning = isThrowWarning;
                return isValid;
            }
            else if (ruleCPUType.GetType() == typeof(RulesPlus1500InOut)) 
            {
                // The Plus1500 branch gives the same answer as the one in
                // RulesParameterToPointerFCInOut, because both call
                // IsValidParamterToPointerTypeParamAssignmentAllCalls with the same arguments. The
                // two methods differ only in their classic branch.
                return ParamAssignmentUtility.GetInstance.IsValidParamterToPointerTypeParamAssignmentAllCalls(GetRightSymbolInfo(),legacyIdentInfoTypeTranslator);
            }
            else if (ruleCPUType.GetType() == typeof(RulesPlus1200InOut))
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Final step for pointer in/out assignments on the FC-to-FC and FC-to-FB paths. It matches
        /// RulesParameterToPointerFBInOut except that classic rules go to the FC-specific
        /// validator.
        /// </summary>
        private bool RulesParameterToPointerFCInOut(object ruleCPUType,ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator) 
        {
            if (ruleCPUType.GetType() == typeof(RulesClassicInOut))
            {
                bool isThrowWarning = IsThrowWarning;
                bool isValid = ParamAssignmentUtility.GetInstance.IsValidParamterToPointerTypeParamAssignmentForFCToAllCalls(GetRightSymbolInfo(), ref isThrowWarning,legacyIdentInfoTypeTranslator); 
                IsThrowWarning = isThrowWarning;
                return isValid;
            }
            else if (ruleCPUType.GetType() == typeof(RulesPlus1500InOut))
            {
                return ParamAssignmentUtility.GetInstance.IsValidParamterToPointerTypeParamAssignmentAllCalls(GetRightSymbolInfo(),legacyIdentInfoTypeTranslator);
            }
            else if (ruleCPUType.GetType() == typeof(RulesPlus1200InOut))
            {
                return false;
            }
            return false;
        }
        
        /// <summary>
        /// Pointer checks for the FC-to-FC combination: the left symbol's section picks the input,
        /// in/out or output rule set from RulesMapDictionary. A section with no entry, or a value
        /// of any other type, rejects the assignment. The three branches end in different
        /// validators.
        /// </summary>
        private bool CheckParameterToPointerTypeFCToFC(ISemanticManager semanticManager, RulesForFCToFC rulesForFCToFC)
        {
            if (rulesForFCToFC == null)
            {
                return false;
            }
            object type = null;
         
            // Because the section of the left symbol is the key, the outcome depends on which
            // section the assigned parameter belongs to, not only on the right-hand symbol.
            rulesForFCToFC.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out type);
            if (type == null)
            {
                return false;
            }
            if (type.GetType() == typeof(RulesInput))
            {
                return RulesInputParameterToPointerFCToFC(semanticManager, type as RulesInput);
            }
            else if (type.GetType() == typeof(RulesInOut))
            {
                return RulesInOutParameterToPointerFCToFC(semanticManager, type as RulesInOut);
            }
            else if (type.GetType() == typeof(RulesOutput))
            {
                return RulesOutputParameterToPointerFCToFC(semanticManager, type as RulesOutput);
            }
            return false;
        }
        /// <summary>
        /// Output pointer rule for FC-to-FC. Unlike the other combinations, classic and Plus1500
        /// each get their own FC-to-FC output validator, and only the classic one takes the warning
        /// flag by ref. Plus1200, an unrecognised rule type or a missing CPU entry give false.
        /// </summary>
        private bool RulesOutputParameterToPointerFCToFC(ISemanticManager semanticManager, RulesOutput rulesOutput)
        {
            if (rulesOutput == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object type = null;
            bool isThrowWarning = IsThrowWarning;
          
            rulesOutput.RulesCPUDictionary.TryGetValue(currentCpu, out type);
            if (type == null)
            {
                return false;
            }
            if (type.GetType() == typeof(RulesClassicOutput))
            {
                bool isValid=ParamAssignmentUtility.GetInstance.IsValidParamterToPointerTypeParamAssignmentForFCToFCClassicOutput(GetRightSymbolInfo(), ref isThrowWarning, semanticManager.LegacyIdentInfoTypeTranslator);
                IsThrowWarning = isThrowWarning;
                return isValid;
            }
            else if (type.GetType() == typeof(RulesPlus1500Output))
            {
                bool isValid = ParamAssignmentUtility.GetInstance.IsValidParamterToPointerTypeParamAssignmentForFCToFCPlusOutput(GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
                // isThrowWarning was not passed to the Plus1500 validator, so this stores back the
                // same value IsThrowWarning had on entry.
                IsThrowWarning = isThrowWarning;
                return isValid;
            }
            else if (type.GetType() == typeof(RulesPlus1200Output))
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// In/out pointer rule for FC-to-FC: it finds the CPU rule object for the current CPU and,
        /// if one exists, defers to RulesParameterToPointerFCInOut, which holds the per-CPU
        /// decision.
        /// </summary>
        private bool RulesInOutParameterToPointerFCToFC(ISemanticManager semanticManager, RulesInOut rulesInOut)
        {
            if (rulesInOut == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object type = null;
        
            rulesInOut.RulesCPUDictionary.TryGetValue(currentCpu, out type);
            if (type == null)
            {
                return false;
            }
            return RulesParameterToPointerFCInOut(type, semanticManager.LegacyIdentInfoTypeTranslator);
        }
        /// <summary>
        /// Input pointer rule for FC-to-FC. After the CPU lookup and null check it uses the same
        /// shared input step as the FC-to-FB, FB-to-FC and FB-to-FB input rules, so a change to
        /// that step affects all four.
        /// </summary>
        private bool RulesInputParameterToPointerFCToFC(ISemanticManager semanticManager, RulesInput rulesInput)
        {
            if (rulesInput == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object type = null;
        
            rulesInput.RulesCPUDictionary.TryGetValue(currentCpu, out type);
            if (type == null)
            {
                return false;
            }
            return RulesParameterToPointerFCFBInput(type, semanticManager.LegacyIdentInfoTypeTranslator);
        }
        /// <summary>
        /// Pointer checks for the FC-to-FB combination, dispatching on the left symbol's section
        /// like the FC-to-FC version. Input and in/out go through the same shared input and FC
        /// in/out steps as FC-to-FC, while output goes to a method that always rejects.
        /// </summary>
        private bool CheckParameterToPointerTypeFCToFB(ISemanticManager semanticManager, RulesForFCToFB rulesForFCToFB)
        {
            if (rulesForFCToFB == null)
            {
                return false;
            }
            object type = null;
      
            rulesForFCToFB.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out type);
            if (type == null)
            {
                return false;
            }
            if (type.GetType() == typeof(RulesInput))
            {
                return RulesInputParameterToPointerFCToFB(semanticManager, type as RulesInput);
            }
            else if (type.GetType() == typeof(RulesInOut))
            {
                return RulesInOutParameterToPointerFCToFB(semanticManager, type as RulesInOut);
            }
            else if (type.GetType() == typeof(RulesOutput))
            {
                // The output rules are found in the map, but their contents are not consulted: the
                // result is false for every CPU.
                return RulesOutputParameterToPointerFCToFB(); 
            }
            return false;
        }
        /// <summary>
        /// Takes no inputs and returns false, so a pointer parameter in the output section of an
        /// FC-to-FB call is never accepted, whatever the right-hand symbol is.
        /// </summary>
        private bool RulesOutputParameterToPointerFCToFB()
        {
            return false;
        }
        /// <summary>
        /// In/out pointer rule for FC-to-FB. It is identical to the FC-to-FC version and also ends
        /// in RulesParameterToPointerFCInOut.
        /// </summary>
        private bool RulesInOutParameterToPointerFCToFB(ISemanticManager semanticManager, RulesInOut rulesInOut)
        {
            if (rulesInOut == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object type = null;
         
            rulesInOut.RulesCPUDictionary.TryGetValue(currentCpu, out type);
            if (type == null)
            {
                return false;
            }
            return RulesParameterToPointerFCInOut(type, semanticManager.LegacyIdentInfoTypeTranslator);
        }
        /// <summary>
        /// Input pointer rule for FC-to-FB; it ends in the shared input step once the current CPU's
        /// rule object is found.
        /// </summary>
        private bool RulesInputParameterToPointerFCToFB(ISemanticManager semanticManager, RulesInput rulesInput)
        {
            if (rulesInput == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object type = null;
           
            rulesInput.RulesCPUDictionary.TryGetValue(currentCpu, out type);
            if (type == null)
            {
                return false;
            }
            return RulesParameterToPointerFCFBInput(type, semanticManager.LegacyIdentInfoTypeTranslator);
        }
        /// <summary>
        /// Pointer checks for the FB-to-FC combination. Unlike FC-to-FB and FB-to-FB, its output
        /// section has real per-CPU rules, and its in/out section uses the FB in/out step.
        /// </summary>
        private bool CheckParameterToPointerTypeFBToFC(ISemanticManager semanticManager, RulesForFBToFC rulesForFBToFC)
        {
            if (rulesForFBToFC == null)
            {
                return false;
            }
            object type = null;
         
            rulesForFBToFC.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out type);
            if (type == null)
            {
                return false;
            }
            if (type.GetType() == typeof(RulesInput))
            {
                return RulesInputParameterToPointerFBToFC(semanticManager, type as RulesInput);
            }
            else if (type.GetType() == typeof(RulesInOut))
            {
                return RulesInOutParameterToPointerFBToFC(semanticManager, type as RulesInOut);
            }
            else if (type.GetType() == typeof(RulesOutput))
            {
                return RulesOutputParameterToPointerFBToFC(semanticManager, type as RulesOutput);
            }
            return false;
        }
        /// <summary>
        /// Output pointer rule for FB-to-FC. Classic rules reuse the FB-to-all-calls validator that
        /// the FB in/out step uses, including the warning flag. Plus1500 uses the AllCalls
        /// validator with no flag. Plus1200, any other type and a missing entry are rejected.
        /// </summary>
        private bool RulesOutputParameterToPointerFBToFC(ISemanticManager semanticManager, RulesOutput rulesOutput)
        {
            if (rulesOutput == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object type = null;
          
            rulesOutput.RulesCPUDictionary.TryGetValue(currentCpu, out type);
            if (type == null)
            {
                return false;
            }
            if (type.GetType() == typeof(RulesClassicOutput))
            {
                bool isThrowWarning = IsThrowWarning;
                bool isValid = ParamAssignmentUtility.GetInstance.IsValidParamterToPointerTypeParamAssignmentForFBToAllCalls(GetRightSymbolInfo(), ref isThrowWarning,semanticManager.LegacyIdentInfoTypeTranslator);
                IsThrowWarning = isThrowWarning;
                return isValid;
            }
            else if (type.GetType() == typeof(RulesPlus1500Output))
            {
                return ParamAssignmentUtility.GetInstance.IsValidParamterToPointerTypeParamAssignmentAllCalls(GetRightSymbolInfo(),semanticManager.LegacyIdentInfoTypeTranslator);
            }
            else if (type.GetType() == typeof(RulesPlus1200Output))
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// In/out pointer rule for FB-to-FC; it ends in RulesParameterToPointerFBInOut rather than
        /// the FC in/out step.
        /// </summary>
        private bool RulesInOutParameterToPointerFBToFC(ISemanticManager semanticManager, RulesInOut rulesInOut)
        {
            if (rulesInOut == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object type = null;
         
            rulesInOut.RulesCPUDictionary.TryGetValue(currentCpu, out type);
            if (type == null)
            {
                return false;
            }
            return RulesParameterToPointerFBInOut(type, semanticManager.LegacyIdentInfoTypeTranslator);
        }
        /// <summary>
        /// Input pointer rule for FB-to-FC, using the same shared input step as every other
        /// combination.
        /// </summary>
        private bool RulesInputParameterToPointerFBToFC(ISemanticManager semanticManager, RulesInput rulesInput)
        {
            if (rulesInput == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object type = null;
         
            rulesInput.RulesCPUDictionary.TryGetValue(currentCpu, out type);
            if (type == null)
            {
                return false;
            }
            return RulesParameterToPointerFCFBInput(type,semanticManager.LegacyIdentInfoTypeTranslator);
        }
        /// <summary>
        /// Pointer checks for the FB-to-FB combination: input uses the shared input step, in/out
        /// uses the FB in/out step, and output always fails.
        /// </summary>
        private bool CheckParameterToPointerTypeFBToFB(ISemanticManager semanticManager, RulesForFBToFB rulesForFBToFB)
        {
            if (rulesForFBToFB == null)
            {
                return false;
            }
            object type = null;
         
            rulesForFBToFB.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out type);
            if (type == null)
            {
                return false;
            }
            if (type.GetType() == typeof(RulesInput))
            {
                return RulesInputParameterToPointerFBToFB(semanticManager,type as RulesInput);
            }
            else if (type.GetType() == typeof(RulesInOut))
            {
                return RulesInOutParameterToPointerFBToFB(semanticManager,type as RulesInOut);
            }
            else if (type.GetType() == typeof(RulesOutput))
            {
                return RulesOutputParameterToPointerFBToFB();
            }
            return false;
        }
        /// <summary>
        /// Always false, so a pointer parameter in the output section of an FB-to-FB call is never
        /// accepted.
        /// </summary>
        private bool RulesOutputParameterToPointerFBToFB()
        {
            return false;
        }
        /// <summary>
        /// In/out pointer rule for FB-to-FB, identical to the FB-to-FC one.
        /// </summary>
        private bool RulesInOutParameterToPointerFBToFB(ISemanticManager semanticManager, RulesInOut rulesInOut)
        {
            if (rulesInOut == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object type = null;
           
            rulesInOut.RulesCPUDictionary.TryGetValue(currentCpu, out type);
            if (type == null)
            {
                return false;
            }
            return RulesParameterToPointerFBInOut(type, semanticManager.LegacyIdentInfoTypeTranslator);
        }
        /// <summary>
        /// Input pointer rule for FB-to-FB; like the others, it ends in
        /// RulesParameterToPointerFCFBInput.
        /// </summary>
        private bool RulesInputParameterToPointerFBToFB(ISemanticManager semanticManager, RulesInput rulesInput)
        {
            if (rulesInput == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object type = null;
        
            rulesInput.RulesCPUDictionary.TryGetValue(currentCpu, out type);
            if (type == null)
            {
                return false;
            }
            return RulesParameterToPointerFCFBInput(type,semanticManager.LegacyIdentInfoTypeTranslator);
        }
        /// <summary>
        /// Instance-parameter checks. Unlike the pointer and remote checks, there is no
        /// caller/callee lookup: the rule map is keyed directly by the left symbol's section. The
        /// CPU is also passed in by the caller instead of being read from a semantic manager.
        /// Missing entries and unrecognised types give false.
        /// </summary>
        private bool CheckParameterToInstanceTypeRules(TargetCpu currentCpu, ParameterToInstanceType parameterToInstanceType)
        {
            if (parameterToInstanceType == null)
            {
                return false;
            }
            object type = null;
        
            parameterToInstanceType.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out type);
            if (type == null)
            {
                return false;
            }
            if (type.GetType() == typeof(RulesInput))
            {
                return RulesInputParameterToInstance(currentCpu, type as RulesInput);
            }
            else if (type.GetType() == typeof(RulesInOut))
            {
                return RulesInOutParameterToInstance(currentCpu, type as RulesInOut);
            }
            else if (type.GetType() == typeof(RulesOutput))
            {
                return RulesOutputParameterToInstance(currentCpu, type as RulesOutput);
            }
            return false;
        }
        /// <summary>
        /// Output instance rule: classic CPUs reject every instance assignment, while Plus1200 and
        /// Plus1500 share the output type-class check. For peripheral devices, that check is
        /// stricter than the input one.
        /// </summary>
        private bool RulesOutputParameterToInstance(TargetCpu currentCpu,RulesOutput rulesOutput)
        {
            if (rulesOutput == null)
            {
                return false;
            }
            object type = null;
            rulesOutput.RulesCPUDictionary.TryGetValue(currentCpu, out type);
            if (type == null)
            {
                return false;
            }
            if (type.GetType() == typeof(RulesClassicOutput))
            {
                return false;
            }
            else if (type.GetType() == typeof(RulesPlus1200Output))
            {
                return IsValidParamterToOutPutInstanceTypeParamAssignmentAllCalls();
            }
            else if (type.GetType() == typeof(RulesPlus1500Output))
            {
                return IsValidParamterToOutPutInstanceTypeParamAssignmentAllCalls();
            }
            return false;
        }
        /// <summary>
        /// In/out instance rule: classic rejects, while Plus1200 and Plus1500 share the in/out
        /// type-class check.
        /// </summary>
        private bool RulesInOutParameterToInstance(TargetCpu currentCpu,RulesInOut rulesInOut)
        {
            if (rulesInOut == null)
            {
                return false;
            }
            object type = null;
            rulesInOut.RulesCPUDictionary.TryGetValue(currentCpu, out type);
            if (type == null)
            {
                return false;
            }
            if (type.GetType() == typeof(RulesClassicInOut))
            {
                return false;
            }
            else if (type.GetType() == typeof(RulesPlus1200InOut))
            {
                return IsValidParamterToInOutInstanceTypeParamAssignmentAllCalls();
            }
            else if (type.GetType() == typeof(RulesPlus1500InOut))
            {
                return IsValidParamterToInOutInstanceTypeParamAssignmentAllCalls();
            }
            return false;
        }
        /// <summary>
        /// Input instance rule: classic rejects, while Plus1200 and Plus1500 share the input
        /// type-class check, which accepts peripheral devices from any section.
        /// </summary>
        private bool RulesInputParameterToInstance(TargetCpu currentCpu,RulesInput rulesInput)
        {
            if (rulesInput == null)
            {
                return false;
            }
            object type = null;
        
            rulesInput.RulesCPUDictionary.TryGetValue(currentCpu, out type);
            if (type == null)
            {
                return false;
            }
            if (type.GetType() == typeof(RulesClassicInput))
            {
                return false;
            }
            else if (type.GetType() == typeof(RulesPlus1200Input))
            {
                return IsValidParamterToInstanceTypeParamAssignmentAllCalls();
            }
            else if (type.GetType() == typeof(RulesPlus1500Input))
            {
                return IsValidParamterToInstanceTypeParamAssignmentAllCalls();
            }
            return false;
        }
        /// <summary>
        /// Input instance check on the right-hand symbol's type class. UDT, Alias, String and
        /// PeripheralDevice are accepted, and every other class falls to the default and is
        /// rejected.
        /// </summary>
        private bool IsValidParamterToInstanceTypeParamAssignmentAllCalls()
        {
            // GetRightSymbolInfo is checked first, so RightSymbolInfoType is only read when a
            // right-hand symbol exists; a null result rejects the assignment.
            if (GetRightSymbolInfo()==null)
            {
                return false;
            }
            switch (RightSymbolInfoType.TypeClass)
            {
                case TypeClass.UDT:
                case TypeClass.Alias:
                    return true;
                case TypeClass.String:
                    return true;
                case TypeClass.PeripheralDevice:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Output instance check: it accepts the same classes as the input check, except that a
        /// PeripheralDevice is rejected when the right-hand symbol's section is Section.Unknown.
        /// </summary>
        private bool IsValidParamterToOutPutInstanceTypeParamAssignmentAllCalls()
        {
            if (GetRightSymbolInfo() == null)
            {
                return false;
            }
            switch (RightSymbolInfoType.TypeClass)
            {
                case TypeClass.UDT:
                case TypeClass.Alias:
                    return true;
                case TypeClass.String:
                    return true;
                case TypeClass.PeripheralDevice:
                    // For example, a peripheral-device symbol whose section is Unknown returns
                    // false, while one with any other section value returns true.
                    if (RightSymbolInfoSection == Section.Unknown)
                    {
                        return false;
                    }
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// In/out instance check: it accepts the same classes as the input check, but a
        /// PeripheralDevice whose right-hand section is InOut is rejected.
        /// </summary>
        private bool IsValidParamterToInOutInstanceTypeParamAssignmentAllCalls()
        {
            if (GetRightSymbolInfo() == null)
            {
                return false;
            }
            switch (RightSymbolInfoType.TypeClass)
            {
                case TypeClass.UDT:
                case TypeClass.Alias:
                    return true;
                case TypeClass.String:
                    return true;
                case TypeClass.PeripheralDevice:
                    // For example, a peripheral-device symbol in Section.InOut gives false, while
                    // one in any other section, Unknown included, gives true.
                    if (RightSymbolInfoSection == Section.InOut)
                    {
                        return false;
                    }
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Entry point of the remote checks, built like the pointer entry point: GetRuleType with
        /// CallerIdentInfoType picks the FB-callee or FC-callee remote rule set. A null argument or
        /// a null lookup fails, while a rule object of neither callee type leaves isValid true.
        /// </summary>
        private bool CheckParameterToRemoteTypeParamAssignment(ISemanticManager semanticManager, ParameterToRemoteType ParameterToRemoteTypeForCaller)
        {
            if (ParameterToRemoteTypeForCaller == null)
            {
                return false;
            }
            bool isValid = true;
            object ruleType = GetRuleType(ParameterToRemoteTypeForCaller, CallerIdentInfoType);
            
            if (ruleType == null)
            {
                return false;
            }
            if (ruleType.GetType() == typeof(ParameterToRemoteTypeForFBCallee))
            {
                isValid = CheckParameterToRemoteTypeParamAssignmentForFBCallee(semanticManager, ruleType as ParameterToRemoteTypeForFBCallee);
            }
            else if (ruleType.GetType() == typeof(ParameterToRemoteTypeForFCCallee))
            {
                isValid = CheckParameterToRemoteTypeParamAssignmentForFCCallee(semanticManager, ruleType as ParameterToRemoteTypeForFCCallee);
            }
            return isValid;
        }
        /// <summary>
        /// FB-callee level of the remote dispatch: CalleeIdentInfoType selects RulesForFBToFB or
        /// RulesForFBToFC. Any other type returns the initial true, and a null input or lookup
        /// returns false.
        /// </summary>
        private bool CheckParameterToRemoteTypeParamAssignmentForFBCallee(ISemanticManager semanticManager, ParameterToRemoteTypeForFBCallee ParameterToRemoteTypeForFBCallee)
        {
            bool isValid = true;
            if (ParameterToRemoteTypeForFBCallee == null)
            {
                return false;
            }
            object ruleType = GetRuleType(ParameterToRemoteTypeForFBCallee, CalleeIdentInfoType);
            
            if (ruleType == null)
            {
                return false;
            }
            if (ruleType.GetType() == typeof(RulesForFBToFB))
            {
                isValid = CheckParameterToRemoteTypeFBToFB(semanticManager, ruleType as RulesForFBToFB);
            }
            else if (ruleType.GetType() == typeof(RulesForFBToFC))
            {
                isValid = CheckParameterToRemoteTypeFBToFC(semanticManager, ruleType as RulesForFBToFC);
            }
            return isValid;
        }
        /// <summary>
        /// FC-callee level of the remote dispatch; it selects RulesForFCToFB or RulesForFCToFC in
        /// the same way.
        /// </summary>
        private bool CheckParameterToRemoteTypeParamAssignmentForFCCallee(ISemanticManager semanticManager, ParameterToRemoteTypeForFCCallee ParameterToRemoteTypeForFCCallee)
        {
            bool isValid = true;
            if (ParameterToRemoteTypeForFCCallee == null)
            {
                return false;
            }
            object ruleType = GetRuleType(ParameterToRemoteTypeForFCCallee, CalleeIdentInfoType);
           
            if (ruleType == null)
            {
                return false;
            }
            if (ruleType.GetType() == typeof(RulesForFCToFB))
            {
                isValid = CheckParameterToRemoteTypeFCToFB(semanticManager, ruleType as RulesForFCToFB);
            }
            else if (ruleType.GetType() == typeof(RulesForFCToFC))
            {
                isValid = CheckParameterToRemoteTypeFCToFC(semanticManager, ruleType as RulesForFCToFC);
            }
            return isValid;
        }
        /// <summary>
        /// Input rule for remote assignments, called by the FC-to-FC and FC-to-FB input paths.
        /// Classic CPUs always reject. Plus1200 and Plus1500 are both checked by one
        /// ParamAssignmentUtility input-section validator, which may set the warning flag through
        /// the same copy-in and write-back pattern.
        /// </summary>
        private bool RulesInputParameterToRemote(ISemanticManager semanticManager, RulesInput rulesInput)
        {
            if (rulesInput == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object type = null;
           
            rulesInput.RulesCPUDictionary.TryGetValue(currentCpu, out type);
            if (type == null)
            {
                return false;
            }
            // Remote assignments have no classic rules, so a classic CPU entry rejects without
            // inspecting the right-hand symbol.
            if (type.GetType() == typeof(RulesClassicInput))
            {
                return false;
            }
            else if (type.GetType() == typeof(RulesPlus1200Input) || type.GetType() == typeof(RulesPlus1500Input))
            {
                bool isThrowWarning = IsThrowWarning;
                bool isValid = ParamAssignmentUtility.GetInstance.IsValidParamterToRemoteTypeParamAssignmentInputSection(GetRightSymbolInfo(), ref isThrowWarning,semanticManager.LegacyIdentInfoTypeTranslator);
                IsThrowWarning = isThrowWarning;
                return isValid;
            }
            return false;
        }
        /// <summary>
        /// Remote checks for the FC-to-FC combination, dispatching on the left symbol's section.
        /// Input goes to the shared remote input rule, while in/out and output both end in the same
        /// FC-to-all-calls remote validator.
        /// </summary>
        private bool CheckParameterToRemoteTypeFCToFC(ISemanticManager semanticManager, RulesForFCToFC rulesForFCToFC)
        {
            if (rulesForFCToFC == null)
            {
                return false;
            }
            object type = null;
           
            rulesForFCToFC.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out type);
            if (type == null)
            {
                return false;
            }
            if (type.GetType() == typeof(RulesInput))
            {
                return RulesInputParameterToRemoteFCToFC(semanticManager,type as RulesInput);
            }
            else if (type.GetType() == typeof(RulesInOut))
            {
                return RulesInOutParameterToRemoteFCToFC(semanticManager,type as RulesInOut);
            }
            else if (type.GetType() == typeof(RulesOutput))
            {
                return RulesOutputParameterToRemoteFCToFC(semanticManager,type as RulesOutput);
            }
            return false;
        }
        /// <summary>
        /// Output remote rule for FC-to-FC: classic rejects, Plus1200 and Plus1500 are treated
        /// alike, and no warning flag is involved.
        /// </summary>
        private bool RulesOutputParameterToRemoteFCToFC(ISemanticManager semanticManager,RulesOutput rulesOutput)
        {
            if (rulesOutput == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object type = null;
           
            rulesOutput.RulesCPUDictionary.TryGetValue(currentCpu, out type);
            if (type == null)
            {
                return false;
            }
            if (type.GetType() == typeof(RulesClassicOutput))
            {
                return false;
            }
            else if (type.GetType() == typeof(RulesPlus1200Output) || type.GetType() == typeof(RulesPlus1500Output))
            {
                // This is the same validator with the same arguments as the in/out branches, so
                // for Plus CPUs an output and an in/out remote parameter are judged identically.
                return ParamAssignmentUtility.GetInstance.IsValidParamterToRemoteTypeParamAssignmentForFCToAllCalls(GetRightSymbolInfo(),semanticManager.LegacyIdentInfoTypeTranslator);
            }
            return false;
        }
        /// <summary>
        /// In/out remote rule for FC-to-FC, with the same CPU handling and validator as the output
        /// rule.
        /// </summary>
        private bool RulesInOutParameterToRemoteFCToFC(ISemanticManager semanticManager, RulesInOut rulesInOut)
        {
            if (rulesInOut == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object type = null;
          
            rulesInOut.RulesCPUDictionary.TryGetValue(currentCpu, out type);
            if (type == null)
            {
                return false;
            }
            if (type.GetType() == typeof(RulesClassicInOut))
            {
                return false;
            }
            else if (type.GetType() == typeof(RulesPlus1200InOut) || type.GetType() == typeof(RulesPlus1500InOut))
            {
                return ParamAssignmentUtility.GetInstance.IsValidParamterToRemoteTypeParamAssignmentForFCToAllCalls(GetRightSymbolInfo(),semanticManager.LegacyIdentInfoTypeTranslator);
            }
            return false;
        }
        /// <summary>
        /// Delegates unchanged to RulesInputParameterToRemote, so FC-to-FC and FC-to-FB remote
        /// inputs follow one rule.
        /// </summary>
        private bool RulesInputParameterToRemoteFCToFC(ISemanticManager semanticManager, RulesInput rulesInput)
        {
            return RulesInputParameterToRemote(semanticManager, rulesInput);
        }
        /// <summary>
        /// Remote checks for the FC-to-FB combination. Its three section rules match the FC-to-FC
        /// ones step for step, so the two combinations give the same results for the same rule
        /// tables.
        /// </summary>
        private bool CheckParameterToRemoteTypeFCToFB(ISemanticManager semanticManager, RulesForFCToFB rulesForFCToFB)
        {
            if (rulesForFCToFB == null)
            {
                return false;
            }
            object type = null;
          
            rulesForFCToFB.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out type);
            if (type == null)
            {
                return false;
            }
            if (type.GetType() == typeof(RulesInput))
            {
                return RulesInputParameterToRemoteFCToFB(semanticManager,type as RulesInput);
            }
            else if (type.GetType() == typeof(RulesInOut))
            {
                return RulesInOutParameterToRemoteFCToFB(semanticManager,type as RulesInOut);
            }
            else if (type.GetType() == typeof(RulesOutput))
            {
                return RulesOutputParameterToRemoteFCToFB(semanticManager,type as RulesOutput);
            }
            return false;
        }
        /// <summary>
        /// Output remote rule for FC-to-FB, with the same logic and validator as the FC-to-FC
        /// output rule.
        /// </summary>
        private bool RulesOutputParameterToRemoteFCToFB(ISemanticManager semanticManager,RulesOutput rulesOutput)
        {
            if (rulesOutput == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object type = null;
           
            rulesOutput.RulesCPUDictionary.TryGetValue(currentCpu, out type);
            if (type == null)
            {
                return false;
            }
            if (type.GetType() == typeof(RulesClassicOutput))
            {
                return false;
            }
            else if (type.GetType() == typeof(RulesPlus1200Output) || type.GetType() == typeof(RulesPlus1500Output))
            {
                return ParamAssignmentUtility.GetInstance.IsValidParamterToRemoteTypeParamAssignmentForFCToAllCalls(GetRightSymbolInfo(),semanticManager.LegacyIdentInfoTypeTranslator);
            }
            return false;
        }
        /// <summary>
        /// In/out remote rule for FC-to-FB, the same as the FC-to-FC one.
        /// </summary>
        private bool RulesInOutParameterToRemoteFCToFB(ISemanticManager semanticManager, RulesInOut rulesInOut)
        {
            if (rulesInOut == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object type = null;
         
            rulesInOut.RulesCPUDictionary.TryGetValue(currentCpu, out type);
            if (type == null)
            {
                return false;
            }
            if (type.GetType() == typeof(RulesClassicInOut))
            {
                return false;
            }
            else if (type.GetType() == typeof(RulesPlus1200InOut) || type.GetType() == typeof(RulesPlus1500InOut))
            {
                return ParamAssignmentUtility.GetInstance.IsValidParamterToRemoteTypeParamAssignmentForFCToAllCalls(GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
            }
            return false;
        }
        /// <summary>
        /// Delegates to the shared remote input rule, exactly like the FC-to-FC input path.
        /// </summary>
        private bool RulesInputParameterToRemoteFCToFB(ISemanticManager semanticManager, RulesInput rulesInput)
        {
            return RulesInputParameterToRemote(semanticManager, rulesInput);
        }
        /// <summary>
        /// Remote checks for the FB-to-FC combination, dispatching on the left symbol's section to
        /// its input, in/out or output rule. A missing section entry, or a value of any other type,
        /// rejects the assignment.
        /// </summary>
        private bool CheckParameterToRemoteTypeFBToFC(ISemanticManager semanticManager, RulesForFBToFC rulesForFBToFC)
        {
            if (rulesForFBToFC == null)
            {
                return false;
            }
            object type = null;
          
            rulesForFBToFC.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out type);
            if (type == null)
            {
                return false;
            }
            if (type.GetType() == typeof(RulesInput))
            {
                return RulesInputParameterToRemoteFBToFC(semanticManager, type as RulesInput);
            }
            else if (type.GetType() == typeof(RulesInOut))
            {
                return RulesInOutParameterToRemoteFBToFC(semanticManager, type as RulesInOut);
            }
            else if (type.GetType() == typeof(RulesOutput))
            {
                return RulesOutputParameterToRemoteFBToFC(semanticManager, type as RulesOutput);
            }
            return false;
        }
    }
}
