/*
 * Decides whether an actual argument may be bound to a formal parameter of a called block. It
 * covers expressions passed to VARIANT-reference, instance and DB_ANY parameters, elementary
 * values passed to elementary and parameter types, and derived types passed to derived types. Each
 * check walks a chain of rule objects. GetRuleType first picks a rule keyed by the caller kind,
 * then by the callee kind; a RulesMapDictionary lookup keyed by the formal parameter's section
 * follows, and finally a RulesCPUDictionary lookup keyed by the target CPU. The exact runtime type
 * of each object chooses the next method. Besides the boolean result, the ANY/pointer checks can
 * update the shared IsThrowWarning flag, either by setting it to true or by passing it through a
 * utility call.
 */
using System;

using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Siemens.Welrator.Lang.API.TypeSystem;
namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal partial class ParamAssignment : Assignment
    {
        #region SPL Rule BASE      
        /// <summary>
        /// Method to check whether assignment is valid between real parameter and right expression
        /// </summary>
        /// <param name="currentCPU"></param>
        /// <param name="expressionToVariantRefTypeForCallee"></param>
        /// <returns></returns>
        private bool CheckExpToVariantRefTypeParamAssignmentForCallee(TargetCpu currentCPU, ExpressionToVariantRefTypeForCallee expressionToVariantRefTypeForCallee)
        {
            // A null rule object makes the assignment invalid rather than skipping the check.
            if (expressionToVariantRefTypeForCallee == null)
                return false;
            bool isValid = true;
            // Second lookup level: the rule object for the callee kind decides whether the
            // section-specific check runs.
            object cpuTypeClass = GetRuleType(expressionToVariantRefTypeForCallee, CalleeIdentInfoType);
            if (cpuTypeClass == null)
                return false;
            // The comparison is an exact type match, so any other rule type, including a subclass,
            // leaves isValid at true and the assignment is accepted.
            if(cpuTypeClass.GetType() == typeof(RulesForVariantRef))
            {
                isValid = CheckExpToVariantRefTypeParamAssignmentForSection(currentCPU, cpuTypeClass as RulesForVariantRef);
            }
            return isValid;
        }

        /// <summary>
        /// Only Input-section formal parameters accept such an expression. On AS1500 the argument
        /// must also be the NULL constant, so an Input bound to a variable gives false and one
        /// bound to NULL gives true. On any other CPU every Input binding gives true, while InOut,
        /// Output and other sections always give false. The rule object is only null-checked, and
        /// its contents are not consulted.
        /// </summary>
        private bool CheckExpToVariantRefTypeParamAssignmentForSection(TargetCpu currentCPU, RulesForVariantRef rulesForVariantRef)
        {
            if ((rulesForVariantRef == null))
                return false;
            if (LeftSymbolInfoSection == Section.Input)
            {
                if (currentCPU == TargetCpu.AS1500)
                {
                    // The NULL test inspects only the first child node of RightExpression, cast to
                    // ISCLBaseNode.
                    if (ParamAssignmentUtility.GetInstance.IsNullConstant(RightExpression.FirstChild as ISCLBaseNode))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // Any left-hand section other than Input (InOut, Output and so on) rejects the
                // assignment here.
                return false;
            }
        }

        #endregion

        #region Rule for Instance Type

        /// <summary>
        /// Instance class Rule.
        /// Check whether expression is assignable to the instance variable.
        /// The instance value can only assign to the instance type.
        /// Instance type of the Callee is validated for Callee section.
        /// </summary>
        /// <param name="expressionToInstanceType"></param>
        /// <returns></returns>
        private bool CheckExpToInstanceTypeParamAssignment(ExpressionToInstanceType expressionToInstanceType)
        {
            bool isValid = true;
            if (expressionToInstanceType == null)
                return false;

            // First lookup level, keyed by the caller kind. A null result means no rule exists for
            // this pairing, which counts as invalid.
            object calleeClassObject = GetRuleType(expressionToInstanceType, CallerIdentInfoType);
            if (calleeClassObject == null)
                return false;

            // Rule objects of any other type fall through with isValid still true, so the
            // assignment is accepted without further checks.
            if (calleeClassObject.GetType() == typeof(ExpressionToInstanceTypeForCallee))
            {
                isValid = CheckExpToInstanceTypeParamAssignmentForCallee(calleeClassObject as ExpressionToInstanceTypeForCallee);
            }
            return isValid;
        }
        /// <summary>
        /// Validate Instance class for Callee Section/
        /// </summary>
        /// <param name="expressionToInstanceTypeForCallee"></param>
        /// <returns></returns>
        private bool CheckExpToInstanceTypeParamAssignmentForCallee(ExpressionToInstanceTypeForCallee expressionToInstanceTypeForCallee)
        {
            if (expressionToInstanceTypeForCallee == null)
                return false;
            bool isValid = true;
            // Second lookup level, keyed by the callee kind, whose result selects the instance
            // rule.
            object calleeClassObject = GetRuleType(expressionToInstanceTypeForCallee, CalleeIdentInfoType);
            if (calleeClassObject == null)
                return false;

            // Only an exact RulesForInstance result carries a constraint, and only for Input
            // parameters. There the right operand's constant text must equal "NULL" exactly, using
            // ordinal, case-sensitive string equality. A missing symbol info or constant info
            // makes the ?. chain null and so false. InOut and Output parameters, and other rule
            // types, fall through to true.
            if (calleeClassObject.GetType() == typeof(RulesForInstance))
            {
                if (LeftSymbolInfoSection == Section.Input)
                {
                    if (GetRightSymbolInfo()?.ConstantInfo?.ValueText == "NULL")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return isValid;
        }
        #endregion




        #region Rule for ANY Type
        /// <summary>
        /// Caller-kind lookup for DB_ANY parameters. As in the other entry points, an unexpected
        /// rule type is accepted, but a missing rule is rejected.
        /// </summary>
        private bool CheckExpToDB_AnyTypeParamAssignment(ExpressionToDB_AnyType expressionToDB_AnyType)
        {
            bool isValid = true;
            object anyData = GetRuleType(expressionToDB_AnyType, CallerIdentInfoType);
            if (anyData == null)
                return false;
            if (anyData.GetType() == typeof(ExpressionToDB_AnyTypeForCallee))
            {
                isValid = CheckExpToDB_AnyTypeParamAssignmentForCallee(anyData as ExpressionToDB_AnyTypeForCallee);
            }
            return isValid;
        }
        private bool CheckExpToDB_AnyTypeParamAssignmentForCallee(ExpressionToDB_AnyTypeForCallee expressionToDB_AnyTypeForCallee)
        {
            object anyData = GetRuleType(expressionToDB_AnyTypeForCallee, CalleeIdentInfoType);
            if (anyData == null)
                return false;
            // At the callee level the check is strict. Only an exact RulesForDB_Any result is
            // valid, and every other type returns false instead of defaulting to true.
            if (anyData.GetType() == typeof(RulesForDB_Any))
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Classic CPUs accept every elementary-to-elementary pairing without further checks. All
        /// other CPUs defer to ParamPassingRulesForCalls.
        /// </summary>
        private bool CheckElementaryToElementaryTypeParamAssignment(TargetCpu currentCpu)
        {
            if (UtilityClass.GetInstance.IsClassicCPU(currentCpu))
                return true;

            return ParamPassingRulesForCalls();
        }

        /// <summary>
        /// Dispatches on the rule object chosen by the left side's SplType. Number targets use the
        /// legacy translator check, ANY/pointer and VARIANT targets descend into their own rule
        /// chains, and plain parameter types are accepted. Instance and remote targets are
        /// rejected, and so is any unrecognised rule type.
        /// </summary>
        private bool CheckElementaryToParametersTypeRule(ISemanticManager semanticManager, RulesElementaryToParameterType rulesParameterType)
        {
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            bool isValid = true;
            // Unlike the other dispatchers, the key here is the formal parameter's SplType, not
            // the caller or callee kind.
            object cpuClassObject = GetRuleType(rulesParameterType, LeftTypeNode.SplType);
            if (cpuClassObject == null)
                return false;
            if (cpuClassObject.GetType() == typeof(ElementaryToNumberType))
            {
                // Only this branch needs the semantic manager's LegacyIdentInfoTypeTranslator.
                isValid = IsValidElementaryToNumberType(semanticManager.LegacyIdentInfoTypeTranslator);
            }
            else if (cpuClassObject.GetType() == typeof(ElementaryToInstanceType))
            {
                // An elementary value can never be bound to an instance parameter.
                isValid = false;
            }
            else if (cpuClassObject.GetType() == typeof(ElementaryToAnyPointerType))
            {
                isValid = CheckElementaryToAnyPointerTypeParamAssignment(semanticManager, cpuClassObject as ElementaryToAnyPointerType);
            }
            else if (cpuClassObject.GetType() == typeof(ElementaryToRemoteType))
            {
                // An elementary value can never be bound to a remote parameter.
                isValid = false;
            }
            else if (cpuClassObject.GetType() == typeof(ElementaryToVariantType))
            {
                isValid = CheckElementaryToVariantTypeRules(currentCpu, cpuClassObject as ElementaryToVariantType);
            }
            else if (cpuClassObject.GetType() == typeof(ElementaryToParameterType))
            {
                isValid = true;
            }
            else
            {
                // An unknown rule type is rejected here, whereas the other dispatchers in this
                // file default to true.
                return false;
            }
            return isValid;
        }

        #region ELEMENTARY TO ANY or POINTER
        /// <summary>
        /// Rule for parameter assignment Elementary to Any or Pointer types.
        /// </summary>
        /// <param name="ElementaryToPointerTypeForCaller"></param>
        /// <returns></returns>
        private bool CheckElementaryToAnyPointerTypeParamAssignment(ISemanticManager semanticManager, ElementaryToAnyPointerType ElementaryToPointerTypeForCaller)
        {
            // A null rule object rejects the assignment; otherwise the caller-kind lookup decides
            // between the FB and FC branches.
            if (ElementaryToPointerTypeForCaller == null)
                return false;

            bool isValid = true;
            object calleeClassObject = GetRuleType(ElementaryToPointerTypeForCaller, CallerIdentInfoType);
            if (calleeClassObject == null)
                return false;

            // The callee rule is split by caller kind. FB callers get section-only checks, and FC
            // callers get utility-based checks. Any other type keeps isValid true.
            if (calleeClassObject.GetType() == typeof(ElementaryToAnyPointerTypeForFBCallee))
            {
                isValid = CheckElementaryToAnyPointerTypeParamAssignmentForFBCallee(calleeClassObject as ElementaryToAnyPointerTypeForFBCallee);
            }
            else if (calleeClassObject.GetType() == typeof(ElementaryToAnyPointerTypeForFCCallee))
            {
                isValid = CheckElementaryToAnyPointerTypeParamAssignmentForFCCallee(semanticManager, calleeClassObject as ElementaryToAnyPointerTypeForFCCallee);
            }
            return isValid;
        }

        private bool CheckElementaryToAnyPointerTypeParamAssignmentForFBCallee(ElementaryToAnyPointerTypeForFBCallee ElementaryToPointerTypeForFBCallee)
        {
            bool isValid = true;
            if (ElementaryToPointerTypeForFBCallee == null)
                return false;
            // Callee-kind lookup for an FB caller. Rule types other than FB-to-FB and FB-to-FC are
            // accepted unchanged.
            object calleeClassObject = GetRuleType(ElementaryToPointerTypeForFBCallee, CalleeIdentInfoType);
            if (calleeClassObject == null)
                return false;

            if (calleeClassObject.GetType() == typeof(RulesForFBToFB))
            {
                isValid = CheckElementaryToAnyPointerTypeFBToFB(calleeClassObject as RulesForFBToFB);
            }
            else if (calleeClassObject.GetType() == typeof(RulesForFBToFC))
            {
                isValid = CheckElementaryToAnyPointerTypeFBToFC(calleeClassObject as RulesForFBToFC);

            }
            return isValid;
        }

        /// <summary>
        /// The FC-caller branch needs the semantic manager because its section rules call into
        /// ParamAssignmentUtility.
        /// </summary>
        private bool CheckElementaryToAnyPointerTypeParamAssignmentForFCCallee(ISemanticManager semanticManager, ElementaryToAnyPointerTypeForFCCallee ElementaryToPointerTypeForFCCallee)
        {
            bool isValid = true;
            if (ElementaryToPointerTypeForFCCallee == null)
                return false;
            object calleeClassObject = GetRuleType(ElementaryToPointerTypeForFCCallee, CalleeIdentInfoType);
            if (calleeClassObject == null)
                return false;

            if (calleeClassObject.GetType() == typeof(RulesForFCToFB))
            {
                isValid = CheckElementaryToAnyPointerTypeFCToFB(semanticManager, calleeClassObject as RulesForFCToFB);
            }
            else if (calleeClassObject.GetType() == typeof(RulesForFCToFC))
            {
                isValid = CheckElementaryToAnyPointerTypeFCToFC(semanticManager, calleeClassObject as RulesForFCToFC);
            }
            return isValid;
        }

        private bool CheckElementaryToAnyPointerTypeFCToFC(ISemanticManager semanticManager, RulesForFCToFC rulesForFCToFC)
        {
            if (rulesForFCToFC == null)
                return false;

            object section = null;
            // TryGetValue leaves section null when the left section has no entry in the map, and
            // that case is rejected just below.
            rulesForFCToFC.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out section);
            if (section == null)
                return false;

            // The section rule object acts only as a selector. Its contents are not read, only its
            // exact type.
            if (section.GetType() == typeof(RulesInput))
            {
                return RulesInputElementaryToPointerFCtoFC(semanticManager);
            }
            else if (section.GetType() == typeof(RulesInOut))
            {
                return RulesInOutElementaryToPointerFCToFC(semanticManager);
            }
            else if (section.GetType() == typeof(RulesOutput))
            {
                return RulesOutputElementaryToPointerFCToFC(semanticManager);
            }
            return false;
        }

        /// <summary>
        /// This and the other five FC-caller ANY/pointer rules share one pattern. They copy
        /// IsThrowWarning into a local, let the utility update it by ref, and then store whatever
        /// value comes back. Any earlier warning therefore survives only if the utility keeps it.
        /// The leading false argument is passed identically by all six.
        /// </summary>
        private bool RulesInOutElementaryToPointerFCToFC(ISemanticManager semanticManager)
        {
            bool throwWarning = IsThrowWarning;
            bool IsValid = ParamAssignmentUtility.GetInstance.IsValidParamPassingForAnyAndPointerForInOut(false, GetCallerIdentInfo(), GetRightSymbolInfo(), ref throwWarning, semanticManager);
            IsThrowWarning = throwWarning;
            return IsValid;
        }

        /// <summary>
        /// Input variant of the shared ANY/pointer utility check. The warning flag is round-tripped
        /// as described above.
        /// </summary>
        private bool RulesInputElementaryToPointerFCtoFC(ISemanticManager semanticManager)
        {
            bool throwWarning = IsThrowWarning;
            bool IsValid = ParamAssignmentUtility.GetInstance.IsValidParamPassingForAnyAndPointerForInput(false, GetCallerIdentInfo(), GetRightSymbolInfo(), ref throwWarning, semanticManager);
            IsThrowWarning = throwWarning;
            return IsValid;
        }

        /// <summary>
        /// Output variant of the shared ANY/pointer utility check.
        /// </summary>
        private bool RulesOutputElementaryToPointerFCToFC(ISemanticManager semanticManager)
        {
            bool throwWarning = IsThrowWarning;
            bool IsValid = ParamAssignmentUtility.GetInstance.IsValidParamPassingForAnyAndPointerForOutput(false, GetCallerIdentInfo(), GetRightSymbolInfo(), ref throwWarning, semanticManager);
            IsThrowWarning = throwWarning;
            return IsValid;
        }

        /// <summary>
        /// The FC-to-FB dispatch calls the same three utility methods as FC-to-FC. An FC caller
        /// therefore gets identical ANY/pointer results whether the callee is an FB or an FC.
        /// </summary>
        private bool CheckElementaryToAnyPointerTypeFCToFB(ISemanticManager semanticManager, RulesForFCToFB rulesForFCToFB)
        {
            if (rulesForFCToFB == null)
                return false;

            object section = null;
            rulesForFCToFB.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out section);
            if (section == null)
                return false;

            if (section.GetType() == typeof(RulesInput))
            {
                return RulesInputElementaryToPointerFCtoFB(semanticManager);
            }
            else if (section.GetType() == typeof(RulesInOut))
            {
                return RulesInOutElementaryToPointerFCToFB(semanticManager);
            }
            else if (section.GetType() == typeof(RulesOutput))
            {
                return RulesOutputElementaryToPointerFCToFB(semanticManager);
            }
            return false;
        }

        /// <summary>
        /// Same Output utility call as the FC-to-FC case.
        /// </summary>
        private bool RulesOutputElementaryToPointerFCToFB(ISemanticManager semanticManager)
        {
            bool throwWarning = IsThrowWarning;
            bool IsValid = ParamAssignmentUtility.GetInstance.IsValidParamPassingForAnyAndPointerForOutput(false, GetCallerIdentInfo(), GetRightSymbolInfo(), ref throwWarning, semanticManager);
            IsThrowWarning = throwWarning;
            return IsValid;
        }

        /// <summary>
        /// Same InOut utility call as the FC-to-FC case.
        /// </summary>
        private bool RulesInOutElementaryToPointerFCToFB(ISemanticManager semanticManager)
        {
            bool throwWarning = IsThrowWarning;
            bool IsValid = ParamAssignmentUtility.GetInstance.IsValidParamPassingForAnyAndPointerForInOut(false, GetCallerIdentInfo(), GetRightSymbolInfo(), ref throwWarning, semanticManager);
            IsThrowWarning = throwWarning;
            return IsValid;
        }

        /// <summary>
        /// Same Input utility call as the FC-to-FC case.
        /// </summary>
        private bool RulesInputElementaryToPointerFCtoFB(ISemanticManager semanticManager)
        {
            bool throwWarning = IsThrowWarning;
            bool IsValid = ParamAssignmentUtility.GetInstance.IsValidParamPassingForAnyAndPointerForInput(false, GetCallerIdentInfo(), GetRightSymbolInfo(), ref throwWarning, semanticManager);
            IsThrowWarning = throwWarning;
            return IsValid;
        }

        /// <summary>
        /// When the caller is an FB, no CPU or utility check applies. Any section found in the map
        /// is accepted, and a missing section is rejected.
        /// </summary>
        private bool CheckElementaryToAnyPointerTypeFBToFC(RulesForFBToFC rulesForFBToFC)
        {
            if (rulesForFBToFC == null)
                return false;
            object section = null;
            rulesForFBToFC.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out section);
            if (section == null)
                return false;

            if (section.GetType() == typeof(RulesInput))
            {
                return RulesInputElementaryToPointerFBtoFC();
            }
            else if (section.GetType() == typeof(RulesInOut))
            {
                return RulesInOutElementaryToPointerFBToFC();
            }
            else if (section.GetType() == typeof(RulesOutput))
            {
                return RulesOutputElementaryToPointerFBToFC();
            }
            return false;
        }


        /// <summary>
        /// All six FB-caller ANY/pointer rules (this one and the five below) return true
        /// unconditionally. They only raise a warning when the actual argument lives in the Local
        /// section. For example, passing a temporary to an Output ANY parameter yields true with
        /// IsThrowWarning set. None of them resets the flag to false.
        /// </summary>
        private bool RulesOutputElementaryToPointerFBToFC()
        {
            if ((RightSymbolInfoSection == Section.Local))
            {
                IsThrowWarning = true;
            }
            return true;
        }

        private bool RulesInOutElementaryToPointerFBToFC()
        {
            if ((RightSymbolInfoSection == Section.Local))
            {
                IsThrowWarning = true;
            }
            return true;
        }

        private bool RulesInputElementaryToPointerFBtoFC()
        {
            if ((RightSymbolInfoSection == Section.Local))
            {
                IsThrowWarning = true;
            }
            return true;
        }


        /// <summary>
        /// Same section dispatch as FB-to-FC, leading to the same accept-and-warn-on-Local rules.
        /// </summary>
        private bool CheckElementaryToAnyPointerTypeFBToFB(RulesForFBToFB rulesForFBToFB)
        {
            if (rulesForFBToFB == null)
                return false;
            object section = null;
            rulesForFBToFB.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out section);
            if (section == null)
                return false;

            if (section.GetType() == typeof(RulesInput))
            {
                return RulesInputElementaryToPointerFBtoFB();
            }
            else if (section.GetType() == typeof(RulesInOut))
            {
                return RulesInOutElementaryToPointerFBToFB();
            }
            else if (section.GetType() == typeof(RulesOutput))
            {
                return RulesOutputElementaryToPointerFBToFB();
            }
            return false;
        }

        /// <summary>
        /// Accepts, and raises a warning for a Local argument.
        /// </summary>
        private bool RulesOutputElementaryToPointerFBToFB()
        {
            if ((RightSymbolInfoSection == Section.Local))
            {
                IsThrowWarning = true;
            }
            return true;
        }

        /// <summary>
        /// Accepts, and raises a warning for a Local argument.
        /// </summary>
        private bool RulesInOutElementaryToPointerFBToFB()
        {
            if (RightSymbolInfoSection == Section.Local)
            {
                IsThrowWarning = true;
            }
            return true;
        }

        /// <summary>
        /// Accepts, and raises a warning for a Local argument.
        /// </summary>
        private bool RulesInputElementaryToPointerFBtoFB()
        {
            if (RightSymbolInfoSection == Section.Local)
            {
                IsThrowWarning = true;
            }
            return true;
        }
        #endregion

        #region Rule for Variant
        /// <summary>
        /// The VARIANT check is two-level: the left parameter's section selects a section rule, and
        /// that rule's CPU map selects the CPU-family result.
        /// </summary>
        private bool CheckElementaryToVariantTypeRules(TargetCpu currentCpu, ElementaryToVariantType elementaryToVariantType)
        {
            if (elementaryToVariantType == null)
                return false;
            object section = null;
            elementaryToVariantType.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out section);
            if (section == null)
                return false;
            if (section.GetType() == typeof(RulesInput))
            {
                return RulesInputElementaryToVariant(currentCpu, section as RulesInput);
            }
            else if (section.GetType() == typeof(RulesInOut))
            {
                return RulesInOutElementaryToVariant(currentCpu, section as RulesInOut);
            }
            else if (section.GetType() == typeof(RulesOutput))
            {
                return RulesOutputElementaryToVariant(currentCpu, section as RulesOutput);
            }
            return false;
        }

        /// <summary>
        /// An elementary value bound to a VARIANT Output is rejected for classic CPUs and accepted
        /// for 1200 and 1500 rule types. A CPU missing from the map, or an unknown rule type, gives
        /// false.
        /// </summary>
        private bool RulesOutputElementaryToVariant(TargetCpu currentCpu, RulesOutput rulesOutput)
        {
            if (rulesOutput == null)
                return false;
            object cpuObject = null;
            // RulesCPUDictionary is keyed by the target CPU, so a CPU without an entry leaves
            // cpuObject null.
            rulesOutput.RulesCPUDictionary.TryGetValue(currentCpu, out cpuObject);
            if (cpuObject == null)
                return false;

            if (cpuObject.GetType() == typeof(RulesClassicOutput))
            {
                return false;
            }
            else if (cpuObject.GetType() == typeof(RulesPlus1200Output) || cpuObject.GetType() == typeof(RulesPlus1500Output))
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// InOut behaves the same as Output: classic gives false, 1200 and 1500 give true, and
        /// anything else gives false.
        /// </summary>
        private bool RulesInOutElementaryToVariant(TargetCpu currentCpu, RulesInOut rulesInOut)
        {
            if (rulesInOut == null)
                return false;
            object cpuObject = null;
            rulesInOut.RulesCPUDictionary.TryGetValue(currentCpu, out cpuObject);
            if (cpuObject == null)
                return false;

            if (cpuObject.GetType() == typeof(RulesClassicInOut))
            {
                return false;
            }
            else if (cpuObject.GetType() == typeof(RulesPlus1200InOut) || cpuObject.GetType() == typeof(RulesPlus1500InOut))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Will return the rules for classic - false, 1200 & 1500 - true
        /// </summary>
        /// <param name="currentCpu"></param>
        /// <param name="rulesInput"></param>
        /// <returns></returns>
        private bool RulesInputElementaryToVariant(TargetCpu currentCpu, RulesInput rulesInput)
        {
            if (rulesInput == null)
                return false;
            object cpuObject = null;
            // A CPU that is not present in the Input rule map is rejected.
            rulesInput.RulesCPUDictionary.TryGetValue(currentCpu, out cpuObject);
            if (cpuObject == null)
                return false;

            if (cpuObject.GetType() == typeof(RulesClassicInput))
            {
                return false;
            }
            else if (cpuObject.GetType() == typeof(RulesPlus1200Input) || cpuObject.GetType() == typeof(RulesPlus1500Input))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region RULE FOR DERIVED
        /// <summary>
        /// The right operand must resolve to symbol info before any rule lookup, so an unresolved
        /// argument fails immediately. The CPU read here feeds only the FB branch, while the FC
        /// branch reads it again from the semantic manager.
        /// </summary>
        private bool CheckDerivedToDerivedTypeParamAssignment(ISemanticManager semanticManager, RulesDerivedToDerivedType derivedToDerivedTypeForCaller)
        {
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            if (derivedToDerivedTypeForCaller == null)
                return false;
            if (GetRightSymbolInfo() == null)
            {
                return false;
            }
            bool isValid = true;
            object calleeClassObject = GetRuleType(derivedToDerivedTypeForCaller, CallerIdentInfoType);
            if (calleeClassObject == null)
                return false;

            // An FB caller gets CPU-keyed checks, and an FC caller gets checks that also need the
            // semantic manager. Any other caller rule type leaves isValid true.
            if (calleeClassObject.GetType() == typeof(DerivedToDerivedTypeForFBCallee))
            {
                isValid = CheckDerivedToDerivedTypeParamAssignmentForFBCallee(currentCpu, calleeClassObject as DerivedToDerivedTypeForFBCallee);
            }
            else if (calleeClassObject.GetType() == typeof(DerivedToDerivedTypeForFCCallee))
            {
                isValid = CheckDerivedToDerivedTypeParamAssignmentForFCCallee(semanticManager, calleeClassObject as DerivedToDerivedTypeForFCCallee);
            }
            return isValid;
        }

        private bool CheckDerivedToDerivedTypeParamAssignmentForFCCallee(ISemanticManager semanticManager, DerivedToDerivedTypeForFCCallee derivedToDerivedTypeForFCCallee)
        {
            if (derivedToDerivedTypeForFCCallee == null)
                return false;
            bool isValid = true;
            // Callee-kind lookup for an FC caller. Rule types other than FC-to-FB and FC-to-FC are
            // accepted.
            object calleeClassObject = GetRuleType(derivedToDerivedTypeForFCCallee, CalleeIdentInfoType);
            if (calleeClassObject == null)
                return false;
            if (calleeClassObject.GetType() == typeof(RulesForFCToFB))
            {
                isValid = CheckDerivedToDerivedTypeFCToFB(semanticManager, calleeClassObject as RulesForFCToFB);
            }
            else if (calleeClassObject.GetType() == typeof(RulesForFCToFC))
            {
                isValid = CheckDerivedToDerivedTypeFCToFC(semanticManager, calleeClassObject as RulesForFCToFC);
            }
            return isValid;
        }

        private bool CheckDerivedToDerivedTypeParamAssignmentForFBCallee(TargetCpu currentCpu, DerivedToDerivedTypeForFBCallee derivedToDerivedTypeForFBCallee)
        {
            bool isValid = true;
            if (derivedToDerivedTypeForFBCallee == null)
                return false;
            // Callee-kind lookup for an FB caller. Rule types other than FB-to-FB and FB-to-FC are
            // accepted.
            object calleeClassObject = GetRuleType(derivedToDerivedTypeForFBCallee, CalleeIdentInfoType);
            if (calleeClassObject == null)
                return false;

            if (calleeClassObject.GetType() == typeof(RulesForFBToFB))
            {
                isValid = CheckDerivedToDerivedTypeFBToFB(currentCpu, calleeClassObject as RulesForFBToFB);

            }
            else if (calleeClassObject.GetType() == typeof(RulesForFBToFC))
            {
                isValid = CheckDerivedToDerivedTypeFBToFC(currentCpu, calleeClassObject as RulesForFBToFC);
            }
            return isValid;
        }

        private bool CheckDerivedToDerivedTypeFBToFC(TargetCpu currentCPU, RulesForFBToFC rulesForDerivedFBToFC)
        {
            if (rulesForDerivedFBToFC == null)
                return false;

            object section = null;
            // Picks the section rule for the left parameter's section. Each section method then
            // chooses by CPU family.
            rulesForDerivedFBToFC.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out section);
            if (section == null)
                return false;
            if (section.GetType() == typeof(RulesInput))
            {
                return RulesInputDerivedToDerivedFBToFC(currentCPU, section as RulesInput);
            }
            else if (section.GetType() == typeof(RulesInOut))
            {
                return RulesInOutDerivedToDerivedFBToFC(currentCPU, section as RulesInOut);
            }
            else if (section.GetType() == typeof(RulesOutput))
            {
                return RulesOutputDerivedToDerivedFBToFC(currentCPU, section as RulesOutput);
            }
            return false;
        }

        /// <summary>
        /// For classic CPUs, an FB-to-FC Input accepts any resolved argument except one from the
        /// Output section; for example, the FB's own Output passed on gives false. 1200 and 1500
        /// CPUs defer to ParamPassingRulesForCalls, and a missing CPU entry gives false.
        /// </summary>
        private bool RulesInputDerivedToDerivedFBToFC(TargetCpu currentCPU, RulesInput rulesInput)
        {
            if (rulesInput == null)
                return false;

            object cpuObject = null;
            rulesInput.RulesCPUDictionary.TryGetValue(currentCPU, out cpuObject);
            if (cpuObject == null)
            {
                return false;
            }
            else if (cpuObject.GetType() == typeof(RulesClassicInput))
            {
                if (GetRightSymbolInfo() == null)
                {
                    return false;
                }
                // This Output-section restriction exists for FB-to-FC only. The FB-to-FB Input
                // rule below has no such check.
                if ((RightSymbolInfoSection == Section.Output))
                {
                    return false;
                }
                return true;
            }
            else if (cpuObject.GetType() == typeof(RulesPlus1200Input) || cpuObject.GetType() == typeof(RulesPlus1500Input))
            {
                return ParamPassingRulesForCalls();
            }
            return false;
        }

        private bool RulesOutputDerivedToDerivedFBToFC(TargetCpu currentCPU, RulesOutput rulesOutput)
        {
            if (rulesOutput == null)
                return false;

            object cpuObject = null;
            rulesOutput.RulesCPUDictionary.TryGetValue(currentCPU, out cpuObject);
            if (cpuObject == null)
            {
                return false;
            }
            else if (cpuObject.GetType() == typeof(RulesClassicOutput))
            {
                // The classic Output case delegates to the FB utility rule, which is shared with
                // the classic InOut cases for both FB-to-FC and FB-to-FB.
                if (ParamAssignmentUtility.GetInstance.IsValidDerivedToDerivedTypeParamAssignmentForFBToAllCalls(GetRightSymbolInfo()))
                    return true;
                return false;
            }

            else if (cpuObject.GetType() == typeof(RulesPlus1200Output) || cpuObject.GetType() == typeof(RulesPlus1500Output))
            {
                return ParamPassingRulesForCalls();
            }
            return false;
        }

        /// <summary>
        /// Same shape as the Output rule: the FB utility check for classic CPUs, and
        /// ParamPassingRulesForCalls for 1200 and 1500.
        /// </summary>
        private bool RulesInOutDerivedToDerivedFBToFC(TargetCpu currentCPU, RulesInOut rulesInOut)
        {
            if (rulesInOut == null)
                return false;

            object cpuObject = null;
            rulesInOut.RulesCPUDictionary.TryGetValue(currentCPU, out cpuObject);
            if (cpuObject == null)
            {
                return false;
            }
            else if (cpuObject.GetType() == typeof(RulesClassicInOut))
            {
                return ParamAssignmentUtility.GetInstance.IsValidDerivedToDerivedTypeParamAssignmentForFBToAllCalls(GetRightSymbolInfo());
            }
            else if (cpuObject.GetType() == typeof(RulesPlus1200InOut) || cpuObject.GetType() == typeof(RulesPlus1500InOut))
            {
                return ParamPassingRulesForCalls();
            }
            return false;
        }

        private bool CheckDerivedToDerivedTypeFBToFB(TargetCpu currentCPU, RulesForFBToFB rulesForDerivedFBToFB)
        {
            if (rulesForDerivedFBToFB == null)
                return false;

            object section = null;
            // FB-to-FB uses the same section dispatch as FB-to-FC. The differences lie only in the
            // Input rule.
            rulesForDerivedFBToFB.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out section);
            if (section == null)
                return false;
            if (section.GetType() == typeof(RulesInput))
            {
                return RulesInputDerivedToDerivedFBToFB(currentCPU, section as RulesInput);
            }
            else if (section.GetType() == typeof(RulesInOut))
            {
                return RulesInOutDerivedToDerivedFBToFB(currentCPU, section as RulesInOut);
            }
            else if (section.GetType() == typeof(RulesOutput))
            {
                return RulesOutputDerivedToDerivedFBToFB(currentCPU, section as RulesOutput);
            }
            return false;
        }

        /// <summary>
        /// For classic CPUs, an FB-to-FB Output is decided by the FB utility rule; 1200 and 1500
        /// defer to ParamPassingRulesForCalls.
        /// </summary>
        private bool RulesOutputDerivedToDerivedFBToFB(TargetCpu currentCPU, RulesOutput rulesOutput)
        {
            if (rulesOutput == null)
                return false;

            object cpuObject = null;
            rulesOutput.RulesCPUDictionary.TryGetValue(currentCPU, out cpuObject);
            if (cpuObject == null)
            {
                return false;
            }
            else if (cpuObject.GetType() == typeof(RulesClassicOutput))
            {
                return ParamAssignmentUtility.GetInstance.IsValidDerivedToDerivedTypeParamAssignmentForFBToAllCalls(GetRightSymbolInfo());
            }
            else if (cpuObject.GetType() == typeof(RulesPlus1200Output) || cpuObject.GetType() == typeof(RulesPlus1500Output))
            {
                return ParamPassingRulesForCalls();
            }
            return false;
        }

        /// <summary>
        /// For classic CPUs, an FB-to-FB InOut is decided by the FB utility rule; 1200 and 1500
        /// defer to ParamPassingRulesForCalls.
        /// </summary>
        private bool RulesInOutDerivedToDerivedFBToFB(TargetCpu currentCPU, RulesInOut rulesInOut)
        {
            if (rulesInOut == null)
                return false;

            object cpuObject = null;
            rulesInOut.RulesCPUDictionary.TryGetValue(currentCPU, out cpuObject);
            if (cpuObject == null)
            {
                return false;
            }
            else if (cpuObject.GetType() == typeof(RulesClassicInOut))
            {
                return ParamAssignmentUtility.GetInstance.IsValidDerivedToDerivedTypeParamAssignmentForFBToAllCalls(GetRightSymbolInfo());
            }
            else if (cpuObject.GetType() == typeof(RulesPlus1200InOut) || cpuObject.GetType() == typeof(RulesPlus1500InOut))
            {
                return ParamPassingRulesForCalls();
            }
            return false;
        }

        /// <summary>
        /// For classic CPUs, an FB-to-FB Input only requires that the right operand resolves. Any
        /// section is allowed, Output included.
        /// </summary>
        private bool RulesInputDerivedToDerivedFBToFB(TargetCpu currentCPU, RulesInput rulesInput)
        {
            if (rulesInput == null)
                return false;

            object cpuObject = null;
            rulesInput.RulesCPUDictionary.TryGetValue(currentCPU, out cpuObject);
            if (cpuObject == null)
            {
                return false;
            }
            else if (cpuObject.GetType() == typeof(RulesClassicInput))
            {
                if (GetRightSymbolInfo() == null)
                {
                    return false;
                }
                return true;
            }
            else if (cpuObject.GetType() == typeof(RulesPlus1200Input) || cpuObject.GetType() == typeof(RulesPlus1500Input))
            {
                return ParamPassingRulesForCalls();
            }
            return false;
        }

        private bool CheckDerivedToDerivedTypeFCToFC(ISemanticManager semanticManager, RulesForFCToFC rulesForDerivedFCToFC)
        {
            if (rulesForDerivedFCToFC == null)
                return false;

            object section = null;
            // Section dispatch for an FC calling an FC. Each rule it reaches reads the CPU from
            // the semantic manager itself.
            rulesForDerivedFCToFC.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out section);
            if (section == null)
                return false;

            if (section.GetType() == typeof(RulesInput))
            {
                return RulesInputDerivedToDerivedFCToFC(semanticManager, section as RulesInput);

            }
            else if (section.GetType() == typeof(RulesInOut))
            {
                return RulesInOutDerivedToDerivedFCToFC(semanticManager, section as RulesInOut);

            }
            else if (section.GetType() == typeof(RulesOutput))
            {
                return RulesOutputDerivedToDerivedFCToFC(semanticManager, section as RulesOutput);

            }
            return false;
        }

        /// <summary>
        /// Rules for Output section for FC to FC call
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="rulesOutput">Rules for Output section</param>
        /// <returns>bool value true or false </returns>
        private bool RulesOutputDerivedToDerivedFCToFC(ISemanticManager semanticManager, RulesOutput rulesOutput)
        {
            // The CPU comes from the parser options rather than from a parameter. The FC-to-FB
            // wrappers below reuse this method unchanged.
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            if (rulesOutput == null)
                return false;

            object cpuObject = null;
            rulesOutput.RulesCPUDictionary.TryGetValue(currentCpu, out cpuObject);
            if (cpuObject == null)
            {
                return false;
            }
            else if (cpuObject.GetType() == typeof(RulesClassicOutput))
            {
                // Classic CPUs apply the self-block/section rule defined further down.
                return CheckDerivedToDerivedTypeFCToFCOutputSectionClassicCPU(semanticManager);
            }

            else if (cpuObject.GetType() == typeof(RulesPlus1200Output) || cpuObject.GetType() == typeof(RulesPlus1500Output))
            {
                return ParamPassingRulesForCalls();
            }
            return false;
        }

        /// <summary>
        /// Rules for InOut section for FC to FC call
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="rulesInOut"> Rules for the InOut section</param>
        /// <returns>Bool value of True or False</returns>
        private bool RulesInOutDerivedToDerivedFCToFC(ISemanticManager semanticManager, RulesInOut rulesInOut)
        {
            // The CPU is read again from the parser options, so the same rule serves both FC and
            // FB callees.
            TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            if (rulesInOut == null)
                return false;

            object cpuObject = null;
            rulesInOut.RulesCPUDictionary.TryGetValue(currentCpu, out cpuObject);
            if (cpuObject == null)
            {
                return false;
            }
            else if (cpuObject.GetType() == typeof(RulesClassicInOut))
            {
                // Classic InOut uses the FC-specific utility rule, which, unlike the FB rule, also
                // receives the caller info and the semantic manager.
                return ParamAssignmentUtility.GetInstance.IsValidDerivedToDerivedTypeParamAssignmentForFCToAllCalls(GetCallerIdentInfo(), GetRightSymbolInfo(), semanticManager);
            }
            else if (cpuObject.GetType() == typeof(RulesPlus1200InOut) || cpuObject.GetType() == typeof(RulesPlus1500InOut))
            {
                return ParamPassingRulesForCalls();
            }
            return false;
        }

        /// <summary>
        /// Rules for Input section for FC to FC call
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="rulesInput">Rules for Input section</param>
        /// <returns>bool value true or false </returns>
        private bool RulesInputDerivedToDerivedFCToFC(ISemanticManager semanticManager, RulesInput rulesInput)
        {
             // As with the other FC-caller rules, the CPU is read from the parser options.
             TargetCpu currentCpu = semanticManager.ParserOptions.CurrentCpu;
            if (rulesInput == null)
                return false;

            object cpuObject = null;
            rulesInput.RulesCPUDictionary.TryGetValue(currentCpu, out cpuObject);
            if (cpuObject == null)
            {
                return false;
            }
            else if (cpuObject.GetType() == typeof(RulesClassicInput))
            {
                // Classic CPUs apply the self-block/section Input rule defined at the end of this
                // file.
                return CheckDerivedToDerivedTypeFCToFCInputSectionClassicCPU(semanticManager);
            }
            else if (cpuObject.GetType() == typeof(RulesPlus1200Input) || cpuObject.GetType() == typeof(RulesPlus1500Input))
            {
                return ParamPassingRulesForCalls();
            }
            return false;
        }

        private bool CheckDerivedToDerivedTypeFCToFB(ISemanticManager semanticManager, RulesForFCToFB rulesForDerivedFCToFB)
        {
            if (rulesForDerivedFCToFB == null)
                return false;

            object section = null;
            // An FC calling an FB follows the same section dispatch, and each section delegates to
            // the FC-to-FC rule.
            rulesForDerivedFCToFB.RulesMapDictionary.TryGetValue(LeftSymbolInfoSection, out section);
            if (section == null)
                return false;

            if (section.GetType() == typeof(RulesInput))
            {
                return RulesInputDerivedToDerivedFCToFB(semanticManager, section as RulesInput);

            }
            else if (section.GetType() == typeof(RulesInOut))
            {
                return RulesInOutDerivedToDerivedFCToFB(semanticManager, section as RulesInOut);

            }
            else if (section.GetType() == typeof(RulesOutput))
            {
                return RulesOutputDerivedToDerivedFCToFB(semanticManager, section as RulesOutput);

            }
            return false;
        }

        /// <summary>
        /// Rules for Output section for FC to FB call
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="rulesOutput">Rules for Output section</param>
        /// <returns>bool value true or false </returns>
        private bool RulesOutputDerivedToDerivedFCToFB(ISemanticManager semanticManager, RulesOutput rulesOutput)
        {
            // FC-to-FB Output reuses the FC-to-FC rule, so any change there affects both callee
            // kinds.
            return RulesOutputDerivedToDerivedFCToFC(semanticManager, rulesOutput);
        }

        /// <summary>
        /// Rules for InOut section for FC to FB call
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="rulesInOut"> Rules for the InOut section</param>
        /// <returns>Bool value of True or False</returns>
        private bool RulesInOutDerivedToDerivedFCToFB(ISemanticManager semanticManager, RulesInOut rulesInOut)
        {
            // FC-to-FB InOut reuses the FC-to-FC rule.
            return RulesInOutDerivedToDerivedFCToFC(semanticManager, rulesInOut);
        }

        /// <summary>
        /// Rules for Input section for FC to FB call
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="rulesInput">Rules for Input section</param>
        /// <returns>bool value true or false </returns>
        private bool RulesInputDerivedToDerivedFCToFB(ISemanticManager semanticManager, RulesInput rulesInput)
        {
            // FC-to-FB Input reuses the FC-to-FC rule.
            return RulesInputDerivedToDerivedFCToFC(semanticManager, rulesInput);
        }

        /// <summary>
        /// Rules for Output section for FC to FC call(Classic CPU)
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <returns>true or false</returns>

        private bool CheckDerivedToDerivedTypeFCToFCOutputSectionClassicCPU(ISemanticManager semanticManager)
        {
            // An unresolved right operand can never be bound to a classic FC Output.
            if (GetRightSymbolInfo() == null)
            {
                return false;
            }
            // If the argument belongs to the calling block itself, only Local or Static variables
            // are allowed; the caller's own Input, for example, gives false. If it belongs to
            // another block, any section except Output is allowed. A self-block Output therefore
            // fails through the first branch, because it is neither Local nor Static.
            if (ParamAssignmentUtility.GetInstance.IsSelfBlockVariable(GetRightSymbolInfo(), GetCallerIdentInfo(), semanticManager))
            {
                if ((RightSymbolInfoSection == Section.Local) || (RightSymbolInfoSection == Section.Static))
                {
                    return true;
                }
            }
            else if (RightSymbolInfoSection != Section.Output)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rules for Input section for FC to FC call(Classic CPU)
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <returns>true or false</returns>
        private bool CheckDerivedToDerivedTypeFCToFCInputSectionClassicCPU(ISemanticManager semanticManager)
        {
            if (GetRightSymbolInfo() == null)
            {
                return false;
            }
            // For a classic FC Input, a variable of the calling block itself is accepted from any
            // section, Output included. A variable from another block is accepted unless it is in
            // the Output section. An unresolved operand has already returned false above.
            if (ParamAssignmentUtility.GetInstance.IsSelfBlockVariable(GetRightSymbolInfo(), GetCallerIdentInfo(), semanticManager))
            {
                return true;
            }
            else if (RightSymbolInfoSection != Section.Output)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
