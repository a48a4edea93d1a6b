using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using System;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal partial class ParamAssignment : Assignment
    {
        /// <summary>
        /// Checks the Derived To Parameter type rules.
        /// </summary>
        /// <param name="semanticManager">Semantic Mgr</param>
        /// <param name="rulesDerivedToParameterType">Derived To param type</param>
        /// <returns>Return true/false based on the rule applicability</returns>
        private bool CheckDerivedToParameterTypeRules(ISemanticManager semanticManager, RulesDerivedToParameterType rulesDerivedToParameterType)
        {
            TargetCpu currentCPU = semanticManager.ParserOptions.CurrentCpu;
            bool isValid = true;
            // The rule object is picked by the formal parameter's special type; no entry for that
            // type rejects the argument outright.
            object rulesType = GetRuleType(rulesDerivedToParameterType, LeftTypeNode.SplType);
            if (rulesType == null)
            {
                return isValid = false;
            }
            // Dispatch compares exact runtime types, so a subclass of one of these rule types
            // matches no branch and leaves isValid true.
            if (rulesType.GetType() == typeof(DerivedToPointerType))
            {
                isValid = CheckDerivedToPointerTypeParamAssignment(semanticManager, rulesType as DerivedToPointerType);
            }
            else if (rulesType.GetType() == typeof(DerivedToAnyType))
            {
                isValid = CheckDerivedToAnyTypeParamAssignment(rulesType as DerivedToAnyType, semanticManager);
            }
            else if (rulesType.GetType() == typeof(DerivedToNumberType))
            {
                // Number and remote targets never accept an argument that reaches this check,
                // whatever the CPU or section.
                isValid = false;
            }
            else if (rulesType.GetType() == typeof(DerivedToRemoteType))
            {
                isValid = false;
            }
            else if (rulesType.GetType() == typeof(DerivedToParameterType))
            {
                // A parameter-type target accepts the argument with no further check and raises no
                // warning.
                isValid = true;
            }
            else if (rulesType.GetType() == typeof(DerivedToVariantType))
            {
                // Variant targets depend only on the CPU and the formal parameter's section; the
                // caller and callee kinds are not consulted here.
                isValid = CheckDerivedToVariantTypeRules(currentCPU, rulesType as DerivedToVariantType);
            }
            // A rule type matched by no branch above falls through as valid.
            return isValid;
        }

        /// <summary>
        /// Checks the Derived To Variant Type Rules.
        /// </summary>
        /// <param name="currentCpu">Current CPU</param>
        /// <param name="derivedToVariantType">DerivedToVariantType object</param>
        /// <returns>Return true/false based on the rule applicability</returns>
        private bool CheckDerivedToVariantTypeRules(TargetCpu currentCpu, DerivedToVariantType derivedToVariantType)
        {
            if (derivedToVariantType == null)
            {
                return false;
            }

            object rulesType = null;
            // The map is keyed by the formal parameter's section; a section with no entry rejects
            // the argument.
            derivedToVariantType.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out rulesType);
            if(rulesType == null)
            {
                return false;
            }

            if(rulesType.GetType() == typeof(RulesInput))
            {
                return RulesInputDerivedToVariant(currentCpu, rulesType as RulesInput);
            }
            else if (rulesType.GetType() == typeof(RulesInOut))
            {
                return RulesInOutDerivedToVariant(currentCpu, rulesType as RulesInOut);
            }
            else if(rulesType.GetType() == typeof(RulesOutput))
            {
                return RulesOutputDerivedToVariant(currentCpu, rulesType as RulesOutput);
            }
            // Any other rule type for the section is rejected here, unlike the top-level dispatch,
            // which defaults to valid.
            return false;
        }

        /// <summary>
        /// Checks Rules for Output parameters.
        /// </summary>
        /// <param name="currentCpu"></param>
        /// <param name="rulesOutput"></param>
        /// <returns></returns>
        private bool RulesOutputDerivedToVariant(TargetCpu currentCpu, RulesOutput rulesOutput)
        {
            if(rulesOutput == null)
            {
                return false;
            }

            object rulesCPURuleType = null;
            // A CPU missing from the dictionary rejects the argument, so every supported CPU needs
            // an entry.
            rulesOutput.RulesCPUDictionary.TryGetValue(currentCpu, out rulesCPURuleType);
            if(rulesCPURuleType == null)
            {
                return false;
            }
            // The classic rule rejects; any other CPU rule object present allows, with no check of
            // the actual argument.
            if(rulesCPURuleType.GetType() == typeof(RulesClassicOutput))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks Rules for In Out parameters.
        /// </summary>
        /// <param name="currentCpu"></param>
        /// <param name="rulesInOut"></param>
        /// <returns></returns>
        private bool RulesInOutDerivedToVariant(TargetCpu currentCpu, RulesInOut rulesInOut)
        {
            if (rulesInOut == null)
            {
                return false;
            }

            object rulesCPURuleType = null;
            // Same CPU lookup as the output case: a missing CPU entry rejects.
            rulesInOut.RulesCPUDictionary.TryGetValue(currentCpu, out rulesCPURuleType);
            if (rulesCPURuleType == null)
            {
                return false;
            }
            // Only the classic in/out rule rejects; every other CPU rule allows.
            if (rulesCPURuleType.GetType() == typeof(RulesClassicInOut))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks Rules for Input parameters.
        /// </summary>
        /// <param name="currentCpu"></param>
        /// <param name="rulesInput"></param>
        /// <returns></returns>
        private bool RulesInputDerivedToVariant(TargetCpu currentCpu, RulesInput rulesInput)
        {
            if (rulesInput == null)
            {
                return false;
            }

            object rulesCPURuleType = null;
            // Same CPU lookup as the output case: a missing CPU entry rejects.
            rulesInput.RulesCPUDictionary.TryGetValue(currentCpu, out rulesCPURuleType);
            if (rulesCPURuleType == null)
            {
                return false;
            }
            // Only the classic input rule rejects; every other CPU rule allows.
            if (rulesCPURuleType.GetType() == typeof(RulesClassicInput))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the Derived To Any type rules assignments.
        /// </summary>
        /// <param name="derivedToAnyTypeForCaller">Derived To Any type object based on the FB/FC Callee</param>
        /// <param name="semanticManager"> Semantic Mgr</param>
        /// <returns>Return true/false based on the rule applicability</returns>
        private bool CheckDerivedToAnyTypeParamAssignment(DerivedToAnyType derivedToAnyTypeForCaller, ISemanticManager semanticManager)
        {
            if (derivedToAnyTypeForCaller == null)
            {
                return false;
            }
            bool isValid = true;
            // The first level for Any targets is chosen by the kind of the calling block, the
            // second by the called block.
            object rulesType = GetRuleType(derivedToAnyTypeForCaller, CallerIdentInfoType);
            if(rulesType == null)
            {
                return false;
            }
            // An unmatched rule type leaves isValid true, so the argument is accepted.
            if (rulesType.GetType() == typeof(DerivedToAnyTypeForFBCallee))
            {
                isValid = CheckDerivedToAnyTypeParamAssignmentForFBCallee(rulesType as DerivedToAnyTypeForFBCallee);
            }
            else if (rulesType.GetType() == typeof(DerivedToAnyTypeForFCCallee))
            {
                isValid = CheckDerivedToAnyTypeParamAssignmentForFCCallee(rulesType as DerivedToAnyTypeForFCCallee, semanticManager);
            }
           return isValid;
        }
        
        /// <summary>
        /// Checks the Derived to any type param assignment for the FC Callee.
        /// </summary>
        /// <param name="derivedToAnyTypeForFCCallee">Derived to Any type object based on the caller type</param>
        /// <param name="semanticManager"> Semantic Mgr</param>
        /// <returns>Return true/false based on the applicability</returns>
        private bool CheckDerivedToAnyTypeParamAssignmentForFCCallee(DerivedToAnyTypeForFCCallee derivedToAnyTypeForFCCallee, ISemanticManager semanticManager)
        {
            bool isValid = true;
            if (derivedToAnyTypeForFCCallee == null)
            {
                return false;
            }
            // Here the lookup key is the kind of the called block, since the caller is already
            // known to be an FC.
            object rulesType = GetRuleType(derivedToAnyTypeForFCCallee, CalleeIdentInfoType);
            if(rulesType == null)
            {
                return false;
            }
            // An unmatched rule type leaves isValid true, so the argument is accepted.
            if (rulesType.GetType() == typeof(RulesForFCToFB))
            {
                isValid = CheckDerivedToAnyTypeFCToFB(rulesType as RulesForFCToFB, semanticManager);
            }
            else if (rulesType.GetType() == typeof(RulesForFCToFC))
            {
                isValid = CheckDerivedToAnyTypeFCToFC(rulesType as RulesForFCToFC, semanticManager);
            }
            return isValid;
        }

        /// <summary>
        /// Checks the Derived to any type param assignment for the FB Callee.
        /// </summary>
        /// <param name="derivedToAnyTypeForFBCallee">Derived to Any type object based on the caller type</param>
        /// <returns>Return true/false based on the applicability</returns>
        private bool CheckDerivedToAnyTypeParamAssignmentForFBCallee(DerivedToAnyTypeForFBCallee derivedToAnyTypeForFBCallee)
        {
            bool isValid = true;
            if (derivedToAnyTypeForFBCallee == null)
            {
                return false;
            }
            // Here the lookup key is the kind of the called block, since the caller is already
            // known to be an FB.
            object rulesType = GetRuleType(derivedToAnyTypeForFBCallee, CalleeIdentInfoType);
            if(rulesType == null)
            {
                return false;
            }
            // An unmatched rule type leaves isValid true, so the argument is accepted.
            if (rulesType.GetType() == typeof(RulesForFBToFB))
            {
                isValid = CheckDerivedToAnyTypeFBToFB(rulesType as RulesForFBToFB);
            }
            else if (rulesType.GetType() == typeof(RulesForFBToFC))
            {
                isValid = CheckDerivedToAnyTypeFBToFC(rulesType as RulesForFBToFC);
            }
            return isValid;
        }

        /// <summary>
        /// Checks the Derived to any type param assignment for the FB to FC
        /// </summary>
        /// <param name="rulesForFBToFC">The relation FB to FC</param>
        /// <returns>Return true/false based on the applicability</returns>
        private bool CheckDerivedToAnyTypeFBToFC(RulesForFBToFC rulesForFBToFC)
        {
            if (rulesForFBToFC == null)
            {
                return false;
            }             
            object rulesType = null;
            // From here on the key is the formal parameter's section (input, in/out, output).
            rulesForFBToFC.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out rulesType);
            if(rulesType == null)
            {
                return false;
            }
            if(rulesType.GetType() == typeof(RulesInput))
            {
                return RulesInputDerivedToAnyFBtoFC();
            }
            else if(rulesType.GetType() == typeof(RulesInOut))
            {
                return RulesInOutDerivedToAnyFBToFC();
            }
            else if(rulesType.GetType() == typeof(RulesOutput))
            {
                return RulesOutputDerivedToAnyFBToFC();
            }
            // A rule type for the section that matches none of the three is rejected.
            return false;
        }

        /// <summary>
        /// Checks the Derived to any param passing rules for output parameters
        /// </summary>
        /// <returns>Retuns true/false</returns>
        private bool RulesOutputDerivedToAnyFBToFC()
        {
            // Output formals in FB-to-FC Any calls always accept, but warn when the argument is
            // itself an in/out or output of the caller.
            if(RightSymbolInfoSection == Section.InOut || RightSymbolInfoSection == Section.Output)
            {
                IsThrowWarning = true;
            }
            return true;
        }

        /// <summary>
        /// Checks the Derived to any param passing rules for In/Out parameters
        /// </summary>
        /// <returns>Retuns true/false</returns>
        private bool RulesInOutDerivedToAnyFBToFC()
        {
            // Always accepted; only an in/out actual argument raises the warning.
            if (RightSymbolInfoSection == Section.InOut)
            {
                IsThrowWarning = true;
            }
            return true;
        }

        /// <summary>
        /// Checks the Derived to any param passing rules for input parameters
        /// </summary>
        /// <returns>Retuns true/false</returns>
        private bool RulesInputDerivedToAnyFBtoFC()
        {
            // Always accepted; only an in/out actual argument raises the warning.
            if (RightSymbolInfoSection == Section.InOut)
            {
                IsThrowWarning = true;
            }
            return true;
        }

        /// <summary>
        /// Checks the Derived to any type param assignment for the FB to FB
        /// </summary>
        /// <param name="rulesForFBToFB">The realtion FB to FB</param>
        /// <returns>Return true/false based on the applicability</returns>
        private bool CheckDerivedToAnyTypeFBToFB(RulesForFBToFB rulesForFBToFB)
        {
            if (rulesForFBToFB == null)
            {
                return false;
            }
            object rulesType = null;
            // The key is the formal parameter's section; a section with no entry rejects the
            // argument.
            rulesForFBToFB.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out rulesType);
            if(rulesType == null)
            {
                return false;
            }
            if(rulesType.GetType() == typeof(RulesInput))
            {
                return RulesInputDerivedToAnyFBToFB();
            }
            else if(rulesType.GetType() == typeof(RulesInOut))
            {
                return RulesInOutDerivedToAnyFBToFB();
            }
            else if(rulesType.GetType() == typeof(RulesOutput))
            {
                return RulesOutputDerivedToAnyFBToFB();
            }
            return false;
        }

        /// <summary>
        /// Checks the Derived to any param passing rules for output parameters
        /// </summary>
        /// <returns>Retuns true/false</returns>
        private bool RulesOutputDerivedToAnyFBToFB()
        {
            // FB-to-FB Any calls accept every section of the argument; only an in/out actual
            // argument warns.
            if (RightSymbolInfoSection == Section.InOut)
            {
                IsThrowWarning = true;
            }
            return true;
        }

        /// <summary>
        /// Checks the Derived to any param passing rules for In/Out parameters
        /// </summary>
        /// <returns>Retuns true/false</returns>
        private bool RulesInOutDerivedToAnyFBToFB()
        {
            if (RightSymbolInfoSection == Section.InOut)
            {
                IsThrowWarning = true;
            }
            return true;
        }

        /// <summary>
        /// Checks the Derived to any param passing rules for input parameters
        /// </summary>
        /// <returns>Retuns true/false</returns>
        private bool RulesInputDerivedToAnyFBToFB()
        {
            if (RightSymbolInfoSection == Section.InOut)
            {
                IsThrowWarning = true;
            }
            return true;
        }

        /// <summary>
        /// Checks the Derived to any type param assignment for the FC to FC
        /// </summary>
        /// <param name="rulesForFCToFC">The realtion FC to FC</param>
        /// <param name="semanticManager"> Semantic Mgr</param>
        /// <returns>Return true/false based on the applicability</returns>
        private bool CheckDerivedToAnyTypeFCToFC(RulesForFCToFC rulesForFCToFC, ISemanticManager semanticManager)
        {            
            if (rulesForFCToFC == null)
            {
                return false;
            }
            object rulesType = null;
            rulesForFCToFC.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out rulesType);
            if(rulesType == null)
            {
                return false;
            }
            if(rulesType.GetType() == typeof(RulesInput))
            {
                return RulesInputDerivedToAnyFCToFC(semanticManager);
            }
            else if(rulesType.GetType() == typeof(RulesInOut))
            {
                return RulesInOutDerivedToAnyFCToFC(semanticManager);
            }
            else if(rulesType.GetType() == typeof(RulesOutput))
            {
                return RulesOutputDerivedToAnyFCToFC(semanticManager);
            }
            return false;
        }

        /// <summary>
        /// Checks the Derived to any param passing rules for output parameters
        /// </summary>
        /// <param name="semanticManager">Semantic Manager</param>
        /// <returns>Retuns true/false</returns>
        private bool RulesOutputDerivedToAnyFCToFC(ISemanticManager semanticManager)
        {
            // The utility takes the warning flag by ref, so the current value is copied in and the
            // result written back; the property cannot be passed by ref.
            bool isThrowWarning = IsThrowWarning;
            bool isValid = ParamAssignmentUtility.GetInstance.IsValidDerivedToAnyTypeParamAssignmentForFCToFCCall(GetCallerIdentInfo(), GetRightSymbolInfo(), ref isThrowWarning, semanticManager);
            IsThrowWarning = isThrowWarning;
            return isValid;
        }

        /// <summary>
        /// Checks the Derived to any param passing rules for In/Out parameters
        /// </summary>
        /// <param name="semanticManager">Semantic Manager</param>
        /// <returns>Retuns true/false</returns>
        private bool RulesInOutDerivedToAnyFCToFC(ISemanticManager semanticManager)
        {
            bool isValid = false;
            // Without resolved symbol info for the argument the section cannot be judged, so it is
            // rejected.
            if (GetRightSymbolInfo() == null)
            {
                return false;
            }

            // A variable of the calling block is accepted from in/out, input, static or output
            // sections; temp is not in this list and is rejected.
            if (ParamAssignmentUtility.GetInstance.IsSelfBlockVariable(GetRightSymbolInfo(), GetCallerIdentInfo(), semanticManager))
            {
                if (RightSymbolInfoSection == Section.InOut ||
                    RightSymbolInfoSection == Section.Input ||
                    RightSymbolInfoSection == Section.Static ||
                    RightSymbolInfoSection == Section.Output)
                {
                    isValid = true;
                }
            }
            else if (RightSymbolInfoSection != Section.Output)
            {
                isValid = true;
            }
            // The warning is raised only for accepted in/out arguments, so a rejected one is
            // reported only as an error.
            if (isValid && RightSymbolInfoSection == Section.InOut)
            {
                IsThrowWarning = true;
            }
            return isValid;
        }

        /// <summary>
        /// Checks the Derived to any param passing rules for input parameters
        /// </summary>
        /// <param name="semanticManager">Semantic Manager</param>
        /// <returns>Retuns true/false</returns>
        private bool RulesInputDerivedToAnyFCToFC(ISemanticManager semanticManager)
        {
            // Same section rules as the in/out case, except that temp variables of the calling
            // block are also allowed.
            return IsValidDerivedToAnyTypeParamAssignmentForFCCallInput(semanticManager);
        }

        /// <summary>
        /// Checks the Derived to any type param assignment for the FC to FB
        /// </summary>
        /// <param name="rulesForFCToFB">The realtion FC to FB</param>
        /// <param name="semanticManager"> Semantic Mgr</param>
        /// <returns>Return true/false based on the applicability</returns>
        private bool CheckDerivedToAnyTypeFCToFB(RulesForFCToFB rulesForFCToFB, ISemanticManager semanticManager)
        {
            if (rulesForFCToFB == null)
            {
                return false;
            }
            object rulesType = null;
            rulesForFCToFB.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out rulesType);
            if(rulesType == null)
            {
                return false;
            }
            if(rulesType.GetType() == typeof(RulesInput))
            {
                return RulesInputDerivedToAnyFCToFB(semanticManager);
            }
            else if(rulesType.GetType() == typeof(RulesInOut))
            {
                return RulesInOutDerivedToAnyFCToFB(semanticManager);
            }
            else if(rulesType.GetType() == typeof(RulesOutput))
            {
                return RulesOutputDerivedToAnyFCToFB(semanticManager);
            }
            return false;
        }

        /// <summary>
        /// Checks the Derived to any param passing rules for output parameters
        /// </summary>
        /// <param name="semanticManager">Semantic Manager</param>
        /// <returns>Retuns true/false</returns>
        private bool RulesOutputDerivedToAnyFCToFB(ISemanticManager semanticManager)
        {
            // The leading true and false flags change how the utility judges the argument; this
            // file does not show their meaning.
            bool isThrowWarning = IsThrowWarning;
            bool isValid = ParamAssignmentUtility.GetInstance.IsValidParamPassingForAnyAndPointerForOutput(true, GetCallerIdentInfo(), GetRightSymbolInfo(), ref isThrowWarning, semanticManager);
            IsThrowWarning = isThrowWarning;
            return isValid;
        }

        /// <summary>
        /// Checks the Derived to any param passing rules for In/Out parameters
        /// </summary>
        /// <param name="semanticManager">Semantic Manager</param>
        /// <returns>Retuns true/false</returns>
        private bool RulesInOutDerivedToAnyFCToFB(ISemanticManager semanticManager)
        {
            bool isValid = false;
            if (GetRightSymbolInfo() == null)
            {
                return false;
            }
            // The section is read straight from the symbol's basic info here rather than through
            // RightSymbolInfoSection.
            Section section = GetRightSymbolInfo().BasicInfo.Section;
            if (ParamAssignmentUtility.GetInstance.IsSelfBlockVariable(GetRightSymbolInfo(), GetCallerIdentInfo(), semanticManager))
            {
                if (section == Section.InOut ||
                    section == Section.Input ||
                    section == Section.Static ||
                    section == Section.Output)
                {
                    isValid = true;   
                }
            }
            else if (section != Section.Output)
            {
                isValid = true;
            }
            // Must run after isValid is settled, because the warning is raised only for accepted
            // arguments.
            IsValidDerivedToAnyTypeParamAssignmentForFCToFBCallForSection(section, isValid);
            return isValid;
        }

        /// <summary>
        /// Check whether section type is valid or not for FC to FB rule
        /// </summary>
        /// <param name="rightIdentInfoSection">section</param>
        /// <param name="isValid">valid or not</param>
        private void IsValidDerivedToAnyTypeParamAssignmentForFCToFBCallForSection(Section rightIdentInfoSection, bool isValid)
        {
            // In FC-to-FB in/out Any calls, a static argument also warns, as do in/out and output
            // arguments.
            if (isValid)
            {
                if (rightIdentInfoSection == Section.InOut || rightIdentInfoSection == Section.Output || rightIdentInfoSection == Section.Static)
                {
                    IsThrowWarning = true;
                }
            }
        }

        /// <summary>
        /// Checks the Derived to any param passing rules for input parameters
        /// </summary>
        /// <param name="semanticManager">Semantic Manager</param>
        /// <returns>Retuns true/false</returns>
        private bool RulesInputDerivedToAnyFCToFB(ISemanticManager semanticManager)
        {
            // Same copy-in and write-back pattern for the by-ref warning flag, here with the first
            // flag false.
            bool isThrowWarning = IsThrowWarning;
            bool isValid = ParamAssignmentUtility.GetInstance.IsValidParamPassingForAnyAndPointerForInput(false, GetCallerIdentInfo(), GetRightSymbolInfo(), ref isThrowWarning, semanticManager);
            IsThrowWarning = isThrowWarning;
            return isValid;
        }

        /// <summary>
        /// Is valid derived to any type param assignment for FC call input.
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <returns>Returns true/false</returns>
        private bool IsValidDerivedToAnyTypeParamAssignmentForFCCallInput(ISemanticManager semanticManager)
        {
            bool isValid = false;
            if (GetRightSymbolInfo() == null)
            {
                return false;
            }
            // A variable of the calling block is accepted from in/out, input, static, temp or
            // output sections.
            if (ParamAssignmentUtility.GetInstance.IsSelfBlockVariable(GetRightSymbolInfo(), GetCallerIdentInfo(), semanticManager))
            {
                if (RightSymbolInfoSection == Section.InOut ||
                    RightSymbolInfoSection == Section.Input ||
                    RightSymbolInfoSection == Section.Static ||
                    RightSymbolInfoSection == Section.Temp ||
                    RightSymbolInfoSection == Section.Output)
                {
                    isValid = true;
                }
            }
            else if (RightSymbolInfoSection != Section.Output)
            {
                isValid = true;
            }
            // The warning is raised only for accepted in/out arguments.
            if (isValid && RightSymbolInfoSection == Section.InOut)
            {
                IsThrowWarning = true;
            }
            return isValid;
        }

        /// <summary>
        /// Checks the DerivedToPointer type param assignment
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="derivedToPointerTypeForCaller">Derived to Pointer type object based on the Callee</param>
        /// <returns>Returns true/false</returns>
        private bool CheckDerivedToPointerTypeParamAssignment(ISemanticManager semanticManager, DerivedToPointerType derivedToPointerTypeForCaller)
        {
            if (derivedToPointerTypeForCaller == null)
            {
                return false;
            }
            bool isValid = true;
            // Pointer targets use the same two-level lookup as Any: first the caller kind, then
            // the callee kind.
            object rulesType = GetRuleType(derivedToPointerTypeForCaller, CallerIdentInfoType);
            if(rulesType == null)
            {
                return false;
            }
            // An unmatched rule type leaves isValid true, so the argument is accepted.
            if (rulesType.GetType() == typeof(DerivedToPointerTypeForFBCallee))
            {
                isValid = CheckDerivedToPointerTypeParamAssignmentForFBCallee(semanticManager, rulesType as DerivedToPointerTypeForFBCallee);
            }
            else if (rulesType.GetType() == typeof(DerivedToPointerTypeForFCCallee))
            {
                isValid = CheckDerivedToPointerTypeParamAssignmentForFCCallee(semanticManager, rulesType as DerivedToPointerTypeForFCCallee);
            }
            return isValid;
        }

        /// <summary>
        /// Checks the DerivedToPointer type param assignment for FB callee.
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="derivedToPointerTypeForFBCallee">DerivedToPointer type for FB callee</param>
        /// <returns>Returns true/false</returns>
        private bool CheckDerivedToPointerTypeParamAssignmentForFBCallee(ISemanticManager semanticManager, DerivedToPointerTypeForFBCallee derivedToPointerTypeForFBCallee)
        {
            bool isValid = true;
            if (derivedToPointerTypeForFBCallee == null)
            {
                return false;
            }
            object rulesType = GetRuleType(derivedToPointerTypeForFBCallee, CalleeIdentInfoType);            
            if(rulesType == null)
            {
                return false;
            }
            // An unmatched rule type leaves isValid true, so the argument is accepted.
            if (rulesType.GetType() == typeof(RulesForFBToFB))
            {
                isValid = CheckDerivedToPointerTypeFBToFB(rulesType as RulesForFBToFB);
            }
            else if (rulesType.GetType() == typeof(RulesForFBToFC))
            {
                isValid = CheckDerivedToPointerTypeFBToFC(semanticManager, rulesType as RulesForFBToFC);
            }
            return isValid;
        }

        /// <summary>
        /// Checks the DerivedToPointer type param assignment for FC callee.
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="derivedToPointerTypeForFCCallee">DerivedToPointer type for FC callee</param>
        /// <returns>Returns true/false</returns>
        private bool CheckDerivedToPointerTypeParamAssignmentForFCCallee(ISemanticManager semanticManager, DerivedToPointerTypeForFCCallee derivedToPointerTypeForFCCallee)
        {
            bool isValid = true;
            if (derivedToPointerTypeForFCCallee == null)
            {
                return false;
            }
            object rulesType = GetRuleType(derivedToPointerTypeForFCCallee, CalleeIdentInfoType);
            if(rulesType == null)
            {
                return false;
            }
            // An unmatched rule type leaves isValid true, so the argument is accepted.
            if (rulesType.GetType() == typeof(RulesForFCToFB))
            {
                isValid = CheckDerivedToPointerTypeFCToFB(semanticManager, rulesType as RulesForFCToFB);
            }
            else if (rulesType.GetType() == typeof(RulesForFCToFC))
            {
                isValid = CheckDerivedToPointerTypeFCToFC(semanticManager, rulesType as RulesForFCToFC);
            }
            return isValid;
        }

        /// <summary>
        /// Checks the DerivedToPointer type param assignment for relation FC to FC.
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="rulesForFCToFC">rules for FC to FC call</param>
        /// <returns>Returns true/false</returns>
        private bool CheckDerivedToPointerTypeFCToFC(ISemanticManager semanticManager, RulesForFCToFC rulesForFCToFC)
        {
            if (rulesForFCToFC == null)
            {
                return false;
            }
            object rulesType = null;
            // The key is the formal parameter's section; a section with no entry rejects the
            // argument.
            rulesForFCToFC.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out rulesType);
            if(rulesType == null)
            {
                return false;
            }
            if(rulesType.GetType() == typeof(RulesInput))
            {
                return RulesInputDerivedToPointerFCtoFC(semanticManager);
            }
            else if(rulesType.GetType() == typeof(RulesInOut))
            {
                return RulesInOutDerivedToPointerFCToFC(semanticManager);
            }
            else if(rulesType.GetType() == typeof(RulesOutput))
            {
                return RulesOutputDerivedToPointerFCToFC(semanticManager);
            }
            return false;
        }

        /// <summary>
        /// Checks the DerivedToPointer type param assignment for relation FC to FC, for output parameters
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <returns>Returns true/false</returns>
        private bool RulesOutputDerivedToPointerFCToFC(ISemanticManager semanticManager)
        {
            // Every FC-to-FC Pointer section goes through the shared utility with the first flag
            // true.
            bool isThrowWarning = IsThrowWarning;
            bool isValid = ParamAssignmentUtility.GetInstance.IsValidParamPassingForAnyAndPointerForOutput(true, GetCallerIdentInfo(), GetRightSymbolInfo(), ref isThrowWarning, semanticManager);
            IsThrowWarning = isThrowWarning;
            return isValid;
        }

        /// <summary>
        /// Checks the DerivedToPointer type param assignment for relation FC to FC, for In/Out parameters
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <returns>Returns true/false</returns>
        private bool RulesInOutDerivedToPointerFCToFC(ISemanticManager semanticManager)
        {
            bool isThrowWarning = IsThrowWarning;
            bool isValid = ParamAssignmentUtility.GetInstance.IsValidParamPassingForAnyAndPointerForInOut(true, GetCallerIdentInfo(), GetRightSymbolInfo(), ref isThrowWarning, semanticManager);
            IsThrowWarning = isThrowWarning;
            return isValid;
        }

        /// <summary>
        /// Checks the DerivedToPointer type param assignment for relation FC to FC, for input parameters
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <returns>Returns true/false</returns>
        private bool RulesInputDerivedToPointerFCtoFC(ISemanticManager semanticManager)
        {
            bool isThrowWarning = IsThrowWarning;
            bool isValid = ParamAssignmentUtility.GetInstance.IsValidParamPassingForAnyAndPointerForInput(true, GetCallerIdentInfo(), GetRightSymbolInfo(), ref isThrowWarning, semanticManager);
            IsThrowWarning = isThrowWarning;
            return isValid;
        }

        /// <summary>
        /// Checks the DerivedToPointer type param assignment for relation FC to FB.
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="rulesForFCToFB">rules for FC to FB call</param>
        /// <returns>Returns true/false</returns>
        private bool CheckDerivedToPointerTypeFCToFB(ISemanticManager semanticManager, RulesForFCToFB rulesForFCToFB)
        {
            if (rulesForFCToFB == null)
            {
                return false;
            }
            object rulesType = null;
            rulesForFCToFB.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out rulesType);
            if(rulesType == null)
            {
                return false;
            }
            if (rulesType.GetType() == typeof(RulesInput))
            {
                return RulesInputDerivedToPointerFCtoFB(semanticManager);
            }
            else if(rulesType.GetType() == typeof(RulesInOut))
            {
                return RulesInOutDerivedToPointerFCToFB(semanticManager);
            }
            else if(rulesType.GetType() == typeof(RulesOutput))
            {
                return RulesOutputDerivedToPointerFCToFB(semanticManager);
            }
            return false;
        }

        /// <summary>
        /// Checks the DerivedToPointer type param assignment for relation FC to FB, for output parameters
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <returns>Returns true/false</returns>
        private bool RulesOutputDerivedToPointerFCToFB(ISemanticManager semanticManager)
        {
            bool isThrowWarning = IsThrowWarning;
            bool isValid = ParamAssignmentUtility.GetInstance.IsValidParamPassingForAnyAndPointerForOutput(true, GetCallerIdentInfo(), GetRightSymbolInfo(), ref isThrowWarning, semanticManager);
            IsThrowWarning = isThrowWarning;
            return isValid;
        }

        /// <summary>
        /// Checks the DerivedToPointer type param assignment for relation FC to FB, for In/Out parameters
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <returns>Returns true/false</returns>
        private bool RulesInOutDerivedToPointerFCToFB(ISemanticManager semanticManager)
        {
            bool isThrowWarning = IsThrowWarning;
            bool isValid = ParamAssignmentUtility.GetInstance.IsValidParamPassingForAnyAndPointerForInOut(true, GetCallerIdentInfo(), GetRightSymbolInfo(), ref isThrowWarning, semanticManager);
            IsThrowWarning = isThrowWarning;
            return isValid;
        }

        /// <summary>
        /// Checks the DerivedToPointer type param assignment for relation FC to FB, for input parameters
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <returns>Returns true/false</returns>
        private bool RulesInputDerivedToPointerFCtoFB(ISemanticManager semanticManager)
        {
            bool isThrowWarning = IsThrowWarning;
            // Input formals in FC-to-FB Pointer calls pass false, unlike the FC-to-FC input case,
            // which passes true.
            bool isValid = ParamAssignmentUtility.GetInstance.IsValidParamPassingForAnyAndPointerForInput(false, GetCallerIdentInfo(), GetRightSymbolInfo(), ref isThrowWarning, semanticManager);
            IsThrowWarning = isThrowWarning;
            return isValid;
        }

        /// <summary>
        /// Checks the DerivedToPointer type param assignment for relation FB to FC.
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="rulesForFBToFC">rules for FB to FC call</param>
        /// <returns>Returns true/false</returns>
        private bool CheckDerivedToPointerTypeFBToFC(ISemanticManager semanticManager, RulesForFBToFC rulesForFBToFC)
        {
            if (rulesForFBToFC == null)
            {
                return false;
            }
            object rulesType = null;
            rulesForFBToFC.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out rulesType);
            if(rulesType == null)
            {
                return false;
            }
            if(rulesType.GetType() == typeof(RulesInput))
            {
                return RulesInputDerivedToPointerFBToFC(semanticManager);
            }
            else if(rulesType.GetType() == typeof(RulesInOut))
            {
                // FB-to-FC in/out and output Pointer formals accept any argument and warn only on
                // an in/out one.
                return RulesInOutDerivedToPointerFBToFC();
            }
            else if(rulesType.GetType() == typeof(RulesOutput))
            {
                return RulesOutputDerivedToPointerFBToFC();
            }
            return false;
        }

        /// <summary>
        /// Checks the DerivedToPointer type param assignment for relation FB to FC, for Output parameters
        /// </summary>
        /// <returns>Returns true/false</returns>
        private bool RulesOutputDerivedToPointerFBToFC()
        {
            if (RightSymbolInfoSection == Section.InOut)
            {
                IsThrowWarning = true;
            }
            return true;
        }

        /// <summary>
        /// Checks the DerivedToPointer type param assignment for relation FB to FC, for InOut parameters
        /// </summary>
        /// <returns>Returns true/false</returns>
        private bool RulesInOutDerivedToPointerFBToFC()
        {
            if (RightSymbolInfoSection == Section.InOut)
            {
                IsThrowWarning = true;
            }
            return true;
        }

        /// <summary>
        /// Checks the DerivedToPointer type param assignment for relation FB to FC, for Input parameters
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <returns>Returns true/false</returns>
        private bool RulesInputDerivedToPointerFBToFC(ISemanticManager semanticManager)
        {        
            bool isThrowWarning = IsThrowWarning;
            // Only the input case for FB-to-FC Pointer calls defers to the utility, with the first
            // flag false.
            bool isValid = ParamAssignmentUtility.GetInstance.IsValidParamPassingForAnyAndPointerForInput(false, GetCallerIdentInfo(), GetRightSymbolInfo(), ref isThrowWarning, semanticManager);
            IsThrowWarning = isThrowWarning;
            return isValid;
        }

        /// <summary>
        /// Checks the DerivedToPointer type param assignment for relation FB to FB.
        /// </summary>
        /// <param name="rulesForFBToFB">rules for FB to FB call</param>
        /// <returns>Returns true/false</returns>
        private bool CheckDerivedToPointerTypeFBToFB(RulesForFBToFB rulesForFBToFB)
        {
            if (rulesForFBToFB == null)
            {
                return false;
            }
            object rulesType = null;
            rulesForFBToFB.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out rulesType);
            if(rulesType == null)
            {
                return false;
            }
            if(rulesType.GetType() == typeof(RulesInput))
            { 
                return RulesInputDerivedToPointerFBtoFB();
            }
            else if(rulesType.GetType() == typeof(RulesInOut))
            {
                return RulesInOutDerivedToPointerFBToFB();
            }
            else if(rulesType.GetType() == typeof(RulesOutput))
            {
                return RulesOutputDerivedToPointerFBToFB();
            }
            return false;
        }

        /// <summary>
        /// Checks the DerivedToPointer type param assignment for relation FB to FB, for Output parameter
        /// </summary>
        /// <returns>Returns true/false</returns>
        private bool RulesOutputDerivedToPointerFBToFB()
        {
            if (RightSymbolInfoSection == Section.InOut)
            {
                IsThrowWarning = true;
            }
            return true;
        }

        /// <summary>
        /// Checks the DerivedToPointer type param assignment for relation FB to FB, for InOut parameters
        /// </summary>
        /// <returns>Returns true/false</returns>
        private bool RulesInOutDerivedToPointerFBToFB()
        {
            // In/out formals in FB-to-FB Pointer calls reject an output argument; every other
            // section is accepted, with a warning for in/out.
            bool isValid = false;
            if (RightSymbolInfoSection != Section.Output)
            {
                if (RightSymbolInfoSection == Section.InOut)
                {
                    IsThrowWarning = true;
                }
                isValid = true;
            }
            return isValid;
        }

        /// <summary>
        /// Checks the DerivedToPointer type param assignment for relation FB to FB, for Input parameters
        /// </summary>
        /// <returns>Returns true/false</returns>
        private bool RulesInputDerivedToPointerFBtoFB()
        {
            // Input formals in FB-to-FB Pointer calls always accept; only an in/out argument
            // warns.
            if (RightSymbolInfoSection == Section.InOut)
            {
                IsThrowWarning = true;
            }
            return true;
        } 

        /// <summary>
        /// Check the param to param type assignment
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="rulesParameterToParameterType">Parameter to parameter type rules</param>
        /// <returns>Return the appropriate param assignment based on the passed object.</returns>
        private bool CheckParametersToParamtersTypesParamAssignment(ISemanticManager semanticManager, RulesParameterToParameterType rulesParameterToParameterType)
        {
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            bool isValid = true;
            // Parameter-type arguments need resolved symbol info; without it the argument is
            // rejected before any rule lookup.
            if (GetRightSymbolInfo() == null)
            {
                return false;
            }
            // This result is the default for rule types that no branch below overrides, and for
            // DB_ANY when the section test fails.
            isValid = IsValidParametersToElementaryAndDerivedTypesParamAssignment(semanticManager.LegacyIdentInfoTypeTranslator);
            object rulesType = GetRuleType(rulesParameterToParameterType, LeftTypeNode.SplType);
            if (rulesType == null)
            {
                return false;
            }
            // For DB_ANY targets, a valid formal section forces acceptance; otherwise the
            // elementary-type check from above stands.
            if (rulesType.GetType() == typeof(ParameterToDB_ANYType))
            {
                if (ParamAssignmentUtility.GetInstance.IsValidSection(LeftSymbolInfoSection))
                {
                    isValid = true;
                }
            }
            else if (rulesType.GetType() == typeof(ParameterToPointerType))
            {
                isValid = CheckParameterToPointerTypeParamAssignment(semanticManager, rulesType as ParameterToPointerType);
            }
            else if (rulesType.GetType() == typeof(ParameterToAnyType))
            {
                isValid = CheckParameterToAnyTypeParamAssignment(semanticManager, rulesType as ParameterToAnyType);
            }
            else if (rulesType.GetType() == typeof(ParameterToNumberType))
            {
                isValid = CheckParameterToNumberTypeParamAssignment(rulesType as ParameterToNumberType, semanticManager);
            }
            else if (rulesType.GetType() == typeof(ParameterToRemoteType))
            {
                isValid = CheckParameterToRemoteTypeParamAssignment(semanticManager, rulesType as ParameterToRemoteType);
            }
            else if (rulesType.GetType() == typeof(ParameterToParameterType))
            {
                isValid = true;
            }
            else if (rulesType.GetType() == typeof(ParameterToInstanceType))
            {
                isValid = CheckParameterToInstanceTypeRules(currentCpu, rulesType as ParameterToInstanceType);
            }
            else if (rulesType.GetType() == typeof(ParameterToFBTRefType))
            {
                // FB_TREF targets are checked only on AS1200 and AS1500; every other CPU rejects
                // them.
                if (currentCpu == TargetCpu.AS1200 || currentCpu == TargetCpu.AS1500)
                {
                    isValid = ParamAssignmentUtility.GetInstance.IsValidParamterToFBTRefTypeParamAssignmentForAllCalls(GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
                }
                else
                {
                    isValid = false;
                }
            }
            else if (rulesType.GetType() == typeof(ParameterToVariantType))
            {                
                // The variant result is returned directly and skips the shared return.
                return isValid = CheckParameterToVariantTypeRules(semanticManager, rulesType as ParameterToVariantType);
            }
            return isValid;
        }

        /// <summary>
        /// Checks the Parameter to variant type rules.
        /// </summary>
        /// <param name="semanticManager">Semantic Manager</param>
        /// <param name="ParameterToVariantTypeForCaller">ParameterToVariantType for caller call</param>
        /// <returns>Return true/false based on the rule applicable or not.</returns>
        private bool CheckParameterToVariantTypeRules(ISemanticManager semanticManager, ParameterToVariantType ParameterToVariantTypeForCaller)
        {
            if (ParameterToVariantTypeForCaller == null)
            {
                return false;
            }
            bool isValid = true;
            // Variant targets use the two-level lookup: first the caller kind, then the callee
            // kind.
            object rulesType = GetRuleType(ParameterToVariantTypeForCaller, CallerIdentInfoType);
            if (rulesType == null)
            {
                return false;
            }

            // An unmatched rule type leaves isValid true, so the argument is accepted.
            if (rulesType.GetType() == typeof(ParameterToVariantTypeForFBCallee))
            {
                isValid = CheckParameterToVariantTypeParamAssignmentForFBCallee(semanticManager, rulesType as ParameterToVariantTypeForFBCallee);
            }
            else if (rulesType.GetType() == typeof(ParameterToVariantTypeForFCCallee))
            {
                isValid = CheckParameterToVariantTypeParamAssignmentForFCCallee(semanticManager, rulesType as ParameterToVariantTypeForFCCallee);
            }
            return isValid;
        }

        /// <summary>
        /// Checks the Parameter to variant type param assignment for the FB Callee.
        /// </summary>
        /// <param name="semanticManager">Semantic Manager</param>
        /// <param name="ParameterToVariantTypeForFBCallee">ParameterToVariant type object based on the caller type</param>
        /// <returns>Return true/false based on the applicability</returns>
        private bool CheckParameterToVariantTypeParamAssignmentForFBCallee(ISemanticManager semanticManager, ParameterToVariantTypeForFBCallee ParameterToVariantTypeForFBCallee)
        {
            bool isValid = true;
            if (ParameterToVariantTypeForFBCallee == null)
            {
                return false;
            }
            object rulesType = GetRuleType(ParameterToVariantTypeForFBCallee, CalleeIdentInfoType);
            if (rulesType == null)
            {
                return false;
            }
            // An unmatched rule type leaves isValid true, so the argument is accepted.
            if (rulesType.GetType() == typeof(RulesForFBToFB))
            {
                isValid = CheckParameterToVariantTypeFBToFB(semanticManager, rulesType as RulesForFBToFB);
            }
            else if (rulesType.GetType() == typeof(RulesForFBToFC))
            {
                isValid = CheckParameterToVariantTypeFBToFC(semanticManager, rulesType as RulesForFBToFC);
            }
            return isValid;
        }

        /// <summary>
        /// Checks the ParameterToVariant type param assignment for the FC Callee.
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="ParameterToVariantTypeForFCCallee">ParameterToVariant type object based on the caller type</param>
        /// <returns>Return true/false based on the applicability</returns>
        private bool CheckParameterToVariantTypeParamAssignmentForFCCallee(ISemanticManager semanticManager, ParameterToVariantTypeForFCCallee ParameterToVariantTypeForFCCallee)
        {
            bool isValid = true;
            if (ParameterToVariantTypeForFCCallee == null)
            {
                return false;
            }
            // currentCpu is read here but not used further in this method.
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;

            object rulesType = GetRuleType(ParameterToVariantTypeForFCCallee, CalleeIdentInfoType);
            if (rulesType == null)
            {
                return false;
            }
            // An unmatched rule type leaves isValid true, so the argument is accepted.
            if (rulesType.GetType() == typeof(RulesForFCToFB))
            {
                isValid = CheckParameterToVariantTypeFCToFB(semanticManager, rulesType as RulesForFCToFB);
            }
            else if (rulesType.GetType() == typeof(RulesForFCToFC))
            {
                isValid = CheckParameterToVariantTypeFCToFC(semanticManager, rulesType as RulesForFCToFC);
            }
            return isValid;
        }

        /// <summary>
        /// Checks the ParameterToVariant type param assignment for relation FC to FC.
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="rulesForFCToFC">rules for FC to FC call</param>
        /// <returns>Returns true/false</returns>
        private bool CheckParameterToVariantTypeFCToFC(ISemanticManager semanticManager, RulesForFCToFC rulesForFCToFC)
        {
            if (rulesForFCToFC == null)
            {
                return false;
            }
            object rulesType = null;
            // The key is the formal parameter's section; a section with no entry rejects the
            // argument.
            rulesForFCToFC.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out rulesType);
            if (rulesType == null)
            {
                return false;
            }
            if (rulesType.GetType() == typeof(RulesInput))
            {
                return RulesInputParameterToVariantFCToFC(semanticManager, rulesType as RulesInput);
            }
            else if (rulesType.GetType() == typeof(RulesInOut))
            {
                return RulesInOutParameterToVariantFCToFC(semanticManager, rulesType as RulesInOut);
            }
            else if (rulesType.GetType() == typeof(RulesOutput))
            {
                return RulesOutputParameterToVariantFCToFC(semanticManager, rulesType as RulesOutput);
            }
            return false;
        }

        /// <summary>
        /// Checks the ParameterToVariant type param assignment for relation FC to FC, for output parameters
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="rulesOutput">Rules Output</param>
        /// <returns>Returns true/false</returns>
        private bool RulesOutputParameterToVariantFCToFC(ISemanticManager semanticManager, RulesOutput rulesOutput)
        {
            if(rulesOutput == null)
            {
                return false;
            }
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            object rulesCPUType = null;
            // A CPU with no entry is rejected; the classic rule always rejects.
            rulesOutput.RulesCPUDictionary.TryGetValue(currentCpu, out rulesCPUType);
            if(rulesCPUType == null)
            {
                return false;
            }

            if(rulesCPUType.GetType() == typeof(RulesClassicOutput))
            {
                return false;
            }
            else if(rulesCPUType.GetType() == typeof(RulesPlus1200Output))
            {
                return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentAllCalls(GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
            }
            else if(rulesCPUType.GetType() == typeof(RulesPlus1500Output))
            {
                return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentForFCToAllCallForInOut(GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
            }
            // Any other CPU rule type is rejected.
            return false;
        }
    }
}
