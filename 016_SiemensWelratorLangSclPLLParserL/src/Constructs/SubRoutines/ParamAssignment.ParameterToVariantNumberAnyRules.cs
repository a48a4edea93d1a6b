/*
 * Decides whether the argument on the right of a parameter assignment is acceptable for three
 * families of checks, named Variant, Number and Any. Each check narrows a rule tree step by step.
 * The Number and Any entry points first resolve a rule for the caller's ident info type and then
 * for the callee's, which yields an FC/FB caller-to-callee rule set. Every rule set maps the
 * section of the left symbol (Input, InOut or Output) to a rule; Variant and Any rules then map
 * the parser's current target CPU to a Classic, Plus1200 or Plus1500 rule. The final verdict comes
 * from the shared ParamAssignmentUtility instance, given the right-hand symbol info and the
 * semantic manager's legacy type translator, and any missing or unrecognised step yields false.
 */
namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
  using Siemens.Welrator.Lang.API.TypeSystem;
  using Siemens.Welrator.Lang.Model.Idents;
  using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes;
  using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
  using Siemens.Welrator.PlcLanguages.SclPLL;
  using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

  internal partial class ParamAssignment : Assignment
  {
    /// <summary>
    /// Variant check for an InOut parameter, FC to FC. It looks up the rule object registered for
    /// the current CPU and picks a validator by the rule's exact runtime type. Classic rules reject
    /// outright. Plus1200 uses the all-calls validator and Plus1500 uses the FC InOut validator. A
    /// missing entry or any other type returns false.
    /// </summary>
    private bool RulesInOutParameterToVariantFCToFC(ISemanticManager semanticManager, RulesInOut rulesInOut)
    {
      if (rulesInOut == null)
      {
        return false;
      }

      // The CPU comes from the parser options, so the same assignment can pass for one target CPU
      // and fail for another.
      TargetCpu targetCpu = semanticManager.ParserOptions.CurrentCpu;
      object ruleNameCPU = null;
      // TryGetValue leaves ruleNameCPU null when this CPU has no entry, and the following test
      // turns that into a rejection.
      rulesInOut.RulesCPUDictionary.TryGetValue(targetCpu, out ruleNameCPU);
      if (ruleNameCPU == null)
      {
        return false;
      }

      // GetType() equality is an exact match: an instance of a subclass of these rule types
      // matches no branch and ends in the final false.
      if (ruleNameCPU.GetType() == typeof(RulesClassicInOut))
      {
        return false;
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1200InOut))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentAllCalls(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1500InOut))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentForFCToAllCallForInOut(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Variant check for an Input parameter, FC to FC. Classic rules reject. Either Plus input rule
    /// type is accepted, and the validator is then chosen by the CPU enum rather than by the rule
    /// type.
    /// </summary>
    private bool RulesInputParameterToVariantFCToFC(ISemanticManager semanticManager, RulesInput rulesInput)
    {
      if (rulesInput == null)
      {
        return false;
      }

      TargetCpu targetCpu = semanticManager.ParserOptions.CurrentCpu;
      object ruleNameCPU = null;
      rulesInput.RulesCPUDictionary.TryGetValue(targetCpu, out ruleNameCPU);

      if (ruleNameCPU == null)
      {
        return false;
      }

      if (ruleNameCPU.GetType() == typeof(RulesClassicInput))
      {
        return false;
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1200Input) || ruleNameCPU.GetType() == typeof(RulesPlus1500Input))
      {
        // Example: with CurrentCpu AS1200, the all-calls validator runs even if the dictionary
        // held a RulesPlus1500Input for that CPU. Any other CPU that reaches this branch uses the
        // FC-to-all-calls input validator.
        if (targetCpu == TargetCpu.AS1200)
        {
          return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentAllCalls(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
        }
        else
        {
          return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentForFCToAllCallsForInput(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
        }
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Variant dispatcher for an FC caller and an FB callee. It takes the section rule for the left
    /// symbol, then hands Input and InOut to their CPU-level checks. The Output section is always
    /// rejected.
    /// </summary>
    private bool CheckParameterToVariantTypeFCToFB(ISemanticManager semanticManager, RulesForFCToFB rulesForFCToFB)
    {
      if (rulesForFCToFB == null)
      {
        return false;
      }

      object rule = null;
      // The map is keyed by LeftSymbolInfoSection, so the section of the parameter being assigned
      // decides which rule type applies. A section without an entry is rejected.
      rulesForFCToFB.RulesMapDictionary.TryGetValue(this.LeftSymbolInfoSection, out rule);
      if (rule == null)
      {
        return false;
      }

      // Each cast below follows an exact type match, so the callee always receives a non-null
      // rule.
      if (rule.GetType() == typeof(RulesInput))
      {
        return this.RulesInputParameterToVariantFCToFB(semanticManager, rule as RulesInput);
      }
      else if (rule.GetType() == typeof(RulesInOut))
      {
        return this.RulesInOutParameterToVariantFCToFB(semanticManager, rule as RulesInOut);
      }
      else if (rule.GetType() == typeof(RulesOutput))
      {
        return this.RulesOutputParameterToVariantFCToFB();
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Output parameters never accept a Variant argument on the FC-to-FB path, so no arguments are
    /// needed.
    /// </summary>
    private bool RulesOutputParameterToVariantFCToFB()
    {
      return false;
    }

    /// <summary>
    /// Uses the same decision table as the FC-to-FC InOut Variant check: Classic is rejected,
    /// Plus1200 uses the all-calls validator, Plus1500 uses the FC InOut validator, and anything
    /// else is rejected.
    /// </summary>
    private bool RulesInOutParameterToVariantFCToFB(ISemanticManager semanticManager, RulesInOut rulesInOut)
    {
      if (rulesInOut == null)
      {
        return false;
      }

      TargetCpu targetCpu = semanticManager.ParserOptions.CurrentCpu;
      object ruleNameCPU = null;
      rulesInOut.RulesCPUDictionary.TryGetValue(targetCpu, out ruleNameCPU);
      if (ruleNameCPU == null)
      {
        return false;
      }

      if (ruleNameCPU.GetType() == typeof(RulesClassicInOut))
      {
        return false;
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1200InOut))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentAllCalls(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1500InOut))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentForFCToAllCallForInOut(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Variant check for an Input parameter, FC to FB. Unlike the FC-to-FC input check, this one
    /// chooses by rule type alone. Plus1200 uses the all-calls validator and Plus1500 uses the FB
    /// input validator.
    /// </summary>
    private bool RulesInputParameterToVariantFCToFB(ISemanticManager semanticManager, RulesInput rulesInput)
    {
      if (rulesInput == null)
      {
        return false;
      }

      TargetCpu targetCpu = semanticManager.ParserOptions.CurrentCpu;
      object ruleNameCPU = null;
      rulesInput.RulesCPUDictionary.TryGetValue(targetCpu, out ruleNameCPU);

      if (ruleNameCPU == null)
      {
        return false;
      }

      if (ruleNameCPU.GetType() == typeof(RulesClassicInput))
      {
        return false;
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1200Input))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentAllCalls(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1500Input))
      {
        // The same FB-to-all-calls input validator serves the FB-to-FC and FB-to-FB input paths.
        return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentForFBToAllCallsForInput(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Variant dispatcher for an FB caller and an FC callee. It is the only Variant dispatcher here
    /// whose Output section runs a real CPU-dependent check instead of returning false.
    /// </summary>
    private bool CheckParameterToVariantTypeFBToFC(ISemanticManager semanticManager, RulesForFBToFC rulesForFBToFC)
    {
      if (rulesForFBToFC == null)
      {
        return false;
      }

      object rule = null;
      rulesForFBToFC.RulesMapDictionary.TryGetValue(this.LeftSymbolInfoSection, out rule);
      if (rule == null)
      {
        return false;
      }

      if (rule.GetType() == typeof(RulesInput))
      {
        return this.RulesInputParameterToVariantFBToFC(semanticManager, rule as RulesInput);
      }
      else if (rule.GetType() == typeof(RulesInOut))
      {
        return this.RulesInOutParameterToVariantFBToFC(semanticManager, rule as RulesInOut);
      }
      else if (rule.GetType() == typeof(RulesOutput))
      {
        return this.RulesOutputParameterToVariantFBToFC(semanticManager, rule as RulesOutput);
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Variant check for an Output parameter, FB to FC. Classic rules reject and Plus1200 uses the
    /// all-calls validator. Plus1500 reuses the FB InOut validator, the same one the FB-caller
    /// InOut paths use.
    /// </summary>
    private bool RulesOutputParameterToVariantFBToFC(ISemanticManager semanticManager, RulesOutput rulesOutput)
    {
      TargetCpu targetCpu = semanticManager.ParserOptions.CurrentCpu;
      if (rulesOutput == null)
      {
        return false;
      }

      object ruleNameCPU = null;
      rulesOutput.RulesCPUDictionary.TryGetValue(targetCpu, out ruleNameCPU);
      if (ruleNameCPU == null)
      {
        return false;
      }

      if (ruleNameCPU.GetType() == typeof(RulesClassicOutput))
      {
        return false;
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1200Output))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentAllCalls(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1500Output))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentForFBToAllCallsForInOut(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Variant check for an InOut parameter, FB to FC. Classic rules reject, Plus1200 uses the
    /// all-calls validator, and Plus1500 uses the FB InOut validator.
    /// </summary>
    private bool RulesInOutParameterToVariantFBToFC(ISemanticManager semanticManager, RulesInOut rulesInOut)
    {
      if (rulesInOut == null)
      {
        return false;
      }

      TargetCpu targetCpu = semanticManager.ParserOptions.CurrentCpu;
      object ruleNameCPU = null;
      rulesInOut.RulesCPUDictionary.TryGetValue(targetCpu, out ruleNameCPU);
      if (ruleNameCPU == null)
      {
        return false;
      }

      if (ruleNameCPU.GetType() == typeof(RulesClassicInOut))
      {
        return false;
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1200InOut))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentAllCalls(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1500InOut))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentForFBToAllCallsForInOut(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Variant check for an Input parameter, FB to FC. Classic rules reject, Plus1200 uses the
    /// all-calls validator, and Plus1500 uses the FB input validator.
    /// </summary>
    private bool RulesInputParameterToVariantFBToFC(ISemanticManager semanticManager, RulesInput rulesInput)
    {
      if (rulesInput == null)
      {
        return false;
      }

      TargetCpu targetCpu = semanticManager.ParserOptions.CurrentCpu;
      object ruleNameCPU = null;
      rulesInput.RulesCPUDictionary.TryGetValue(targetCpu, out ruleNameCPU);

      if (ruleNameCPU == null)
      {
        return false;
      }

      if (ruleNameCPU.GetType() == typeof(RulesClassicInput))
      {
        return false;
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1200Input))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentAllCalls(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1500Input))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentForFBToAllCallsForInput(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Variant dispatcher for an FB caller and an FB callee. Input and InOut go to CPU-level
    /// checks, and the Output section is always rejected.
    /// </summary>
    private bool CheckParameterToVariantTypeFBToFB(ISemanticManager semanticManager, RulesForFBToFB rulesForFBToFB)
    {
      if (rulesForFBToFB == null)
      {
        return false;
      }

      object rule = null;
      rulesForFBToFB.RulesMapDictionary.TryGetValue(this.LeftSymbolInfoSection, out rule);
      if (rule == null)
      {
        return false;
      }

      if (rule.GetType() == typeof(RulesInput))
      {
        return this.RulesInputParameterToVariantFBToFB(semanticManager, rule as RulesInput);
      }
      else if (rule.GetType() == typeof(RulesInOut))
      {
        return this.RulesInOutParameterToVariantFBToFB(semanticManager, rule as RulesInOut);
      }
      else if (rule.GetType() == typeof(RulesOutput))
      {
        return this.RulesOutputParameterToVariantFBToFB();
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Output parameters never accept a Variant argument on the FB-to-FB path.
    /// </summary>
    private bool RulesOutputParameterToVariantFBToFB()
    {
      return false;
    }

    /// <summary>
    /// This check has no null test on rulesInOut. Its dispatcher passes an `as` cast made after an
    /// exact type match, which cannot be null. Its table matches the FB-to-FC InOut check: Classic
    /// rejects, Plus1200 uses the all-calls validator, and Plus1500 uses the FB InOut validator.
    /// </summary>
    private bool RulesInOutParameterToVariantFBToFB(ISemanticManager semanticManager, RulesInOut rulesInOut)
    {
      TargetCpu targetCpu = semanticManager.ParserOptions.CurrentCpu;
      object ruleNameCPU = null;
      rulesInOut.RulesCPUDictionary.TryGetValue(targetCpu, out ruleNameCPU);
      if (ruleNameCPU == null)
      {
        return false;
      }

      if (ruleNameCPU.GetType() == typeof(RulesClassicInOut))
      {
        return false;
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1200InOut))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentAllCalls(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1500InOut))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentForFBToAllCallsForInOut(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Variant check for an Input parameter, FB to FB. Classic rules reject, Plus1200 uses the
    /// all-calls validator, and Plus1500 uses the FB input validator.
    /// </summary>
    private bool RulesInputParameterToVariantFBToFB(ISemanticManager semanticManager, RulesInput rulesInput)
    {
      if (rulesInput == null)
      {
        return false;
      }

      TargetCpu targetCpu = semanticManager.ParserOptions.CurrentCpu;
      object ruleNameCPU = null;
      rulesInput.RulesCPUDictionary.TryGetValue(targetCpu, out ruleNameCPU);

      if (ruleNameCPU == null)
      {
        return false;
      }

      if (ruleNameCPU.GetType() == typeof(RulesClassicInput))
      {
        return false;
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1200Input))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentAllCalls(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1500Input))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToVariantTypeParamAssignmentForFBToAllCallsForInput(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Entry point of the Number family. GetRuleType resolves the per-callee rule for the caller's
    /// ident info type, and the result is dispatched on FB or FC callee. A null rule gives false.
    /// Because isTrue starts as true, a rule of any other type returns true and accepts the
    /// assignment.
    /// </summary>
    private bool CheckParameterToNumberTypeParamAssignment(ParameterToNumberType ParameterToNumberTypeForCaller, ISemanticManager semanticManager)
    {
      if (ParameterToNumberTypeForCaller == null)
      {
        return false;
      }

      bool isTrue = true;

      // The caller's ident info type is passed here. The callee's type is applied one level down,
      // so the caller is always resolved first.
      object rule = this.GetRuleType(ParameterToNumberTypeForCaller, this.CallerIdentInfoType);
      if (rule == null)
      {
        return false;
      }

      if (rule.GetType() == typeof(ParameterToNumberTypeForFBCallee))
      {
        isTrue = this.CheckParameterToNumberTypeParamAssignmentForFBCallee(semanticManager, rule as ParameterToNumberTypeForFBCallee);
      }
      else if (rule.GetType() == typeof(ParameterToNumberTypeForFCCallee))
      {
        isTrue = this.CheckParameterToNumberTypeParamAssignmentForFCCallee(rule as ParameterToNumberTypeForFCCallee, semanticManager);
      }

      return isTrue;
    }

    /// <summary>
    /// Second Number level for an FB callee. GetRuleType with the callee's ident info type yields
    /// the FB-to-FB or FB-to-FC rule set. Null gives false, and an unrecognised type keeps the
    /// default true.
    /// </summary>
    private bool CheckParameterToNumberTypeParamAssignmentForFBCallee(ISemanticManager semanticManager, ParameterToNumberTypeForFBCallee ParameterToNumberTypeForFBCallee)
    {
      bool isTrue = true;

      if (ParameterToNumberTypeForFBCallee == null)
      {
        return false;
      }

      object rule = this.GetRuleType(ParameterToNumberTypeForFBCallee, this.CalleeIdentInfoType);
      if (rule == null)
      {
        return false;
      }

      if (rule.GetType() == typeof(RulesForFBToFB))
      {
        isTrue = this.CheckParameterToNumberTypeFBToFB(semanticManager, rule as RulesForFBToFB);
      }
      else if (rule.GetType() == typeof(RulesForFBToFC))
      {
        isTrue = this.CheckParameterToNumberTypeFBToFC(semanticManager, rule as RulesForFBToFC);
      }

      return isTrue;
    }

    /// <summary>
    /// Second Number level for an FC callee, with the same pattern. It yields the FC-to-FB or
    /// FC-to-FC rule set, null gives false, and an unrecognised type returns true.
    /// </summary>
    private bool CheckParameterToNumberTypeParamAssignmentForFCCallee(ParameterToNumberTypeForFCCallee ParameterToNumberTypeForFCCallee, ISemanticManager semanticManager)
    {
      bool isTrue = true;

      if (ParameterToNumberTypeForFCCallee == null)
      {
        return false;
      }

      object rule = this.GetRuleType(ParameterToNumberTypeForFCCallee, this.CalleeIdentInfoType);
      if (rule == null)
      {
        return false;
      }

      if (rule.GetType() == typeof(RulesForFCToFB))
      {
        isTrue = this.CheckParameterToNumberTypeFCToFB(semanticManager, rule as RulesForFCToFB);
      }
      else if (rule.GetType() == typeof(RulesForFCToFC))
      {
        isTrue = this.CheckParameterToNumberTypeFCToFC(semanticManager, rule as RulesForFCToFC);
      }

      return isTrue;
    }

    /// <summary>
    /// Number check, FC to FC. Only the Input section can pass. InOut, Output and unknown section
    /// rules all return false. No CPU lookup happens in the Number family.
    /// </summary>
    private bool CheckParameterToNumberTypeFCToFC(ISemanticManager semanticManager, RulesForFCToFC rulesForFCToFC)
    {
      if (rulesForFCToFC == null)
      {
        return false;
      }

      object rule = null;
      rulesForFCToFC.RulesMapDictionary.TryGetValue(this.LeftSymbolInfoSection, out rule);
      if (rule == null)
      {
        return false;
      }

      // Only the type of the RulesInput object matters here. The object itself isn't passed on,
      // and the validator sees just the right-hand symbol info and the translator.
      if (rule.GetType() == typeof(RulesInput))
      {
        return this.RulesInputParameterToNumberFCToFC(semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (rule.GetType() == typeof(RulesInOut))
      {
        return false;
      }
      else if (rule.GetType() == typeof(RulesOutput))
      {
        return false;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// FC to FC uses its own Number validator. The FC-to-FB and FB-to-FB paths share the general
    /// Number validator instead.
    /// </summary>
    private bool RulesInputParameterToNumberFCToFC(ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
    {
      return ParamAssignmentUtility.GetInstance.IsValidParamterToNumberTypeParamAssignmentForFCToFC(this.GetRightSymbolInfo(), legacyIdentInfoTypeTranslator);
    }

    /// <summary>
    /// Number check, FC to FB. Only the Input section can pass, and every other section returns
    /// false.
    /// </summary>
    private bool CheckParameterToNumberTypeFCToFB(ISemanticManager semanticManager, RulesForFCToFB rulesForFCToFB)
    {
      if (rulesForFCToFB == null)
      {
        return false;
      }

      object rule = null;
      rulesForFCToFB.RulesMapDictionary.TryGetValue(this.LeftSymbolInfoSection, out rule);
      if (rule == null)
      {
        return false;
      }

      if (rule.GetType() == typeof(RulesInput))
      {
        return this.RulesInputParameterToNumberFCtoFB(semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (rule.GetType() == typeof(RulesInOut))
      {
        return false;
      }
      else if (rule.GetType() == typeof(RulesOutput))
      {
        return false;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Same general Number validator as the FB-to-FB input path.
    /// </summary>
    private bool RulesInputParameterToNumberFCtoFB(ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
    {
      return ParamAssignmentUtility.GetInstance.IsValidParamterToNumberTypeParamAssignment(this.GetRightSymbolInfo(), legacyIdentInfoTypeTranslator);
    }

    /// <summary>
    /// Number check, FB to FC. Only the Input section can pass, and every other section returns
    /// false.
    /// </summary>
    private bool CheckParameterToNumberTypeFBToFC(ISemanticManager semanticManager, RulesForFBToFC rulesForFBToFC)
    {
      if (rulesForFBToFC == null)
      {
        return false;
      }

      object rule = null;
      rulesForFBToFC.RulesMapDictionary.TryGetValue(this.LeftSymbolInfoSection, out rule);
      if (rule == null)
      {
        return false;
      }

      if (rule.GetType() == typeof(RulesInput))
      {
        return this.RulesInputParameterToNumberFBtoFC(semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (rule.GetType() == typeof(RulesInOut))
      {
        return false;
      }
      else if (rule.GetType() == typeof(RulesOutput))
      {
        return false;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Along with the right-hand symbol info, this call also passes GetCalleeIdentInfo(). It is the
    /// only Number check in this class part that gives the validator information about the called
    /// block.
    /// </summary>
    private bool RulesInputParameterToNumberFBtoFC(ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
    {
      return ParamAssignmentUtility.GetInstance.IsValidParamterToNumberTypeParamAssignmentForFBToFC(this.GetRightSymbolInfo(), this.GetCalleeIdentInfo(), legacyIdentInfoTypeTranslator);
    }

    /// <summary>
    /// Number check, FB to FB. Only the Input section can pass, and every other section returns
    /// false.
    /// </summary>
    private bool CheckParameterToNumberTypeFBToFB(ISemanticManager semanticManager, RulesForFBToFB rulesForFBToFB)
    {
      if (rulesForFBToFB == null)
      {
        return false;
      }

      object rule = null;
      rulesForFBToFB.RulesMapDictionary.TryGetValue(this.LeftSymbolInfoSection, out rule);
      if (rule == null)
      {
        return false;
      }

      if (rule.GetType() == typeof(RulesInput))
      {
        return this.RulesInputParameterToNumberFBtoFB(semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (rule.GetType() == typeof(RulesInOut))
      {
        return false;
      }
      else if (rule.GetType() == typeof(RulesOutput))
      {
        return false;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Uses the same general Number validator as the FC-to-FB input path.
    /// </summary>
    private bool RulesInputParameterToNumberFBtoFB(ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
    {
      return ParamAssignmentUtility.GetInstance.IsValidParamterToNumberTypeParamAssignment(this.GetRightSymbolInfo(), legacyIdentInfoTypeTranslator);
    }

    /// <summary>
    /// Entry point of the Any family. It follows the same two-level resolution as the Number
    /// family: first the caller's ident info type, then the callee's. Null rules give false, while
    /// an unrecognised rule type leaves isTrue at true.
    /// </summary>
    private bool CheckParameterToAnyTypeParamAssignment(ISemanticManager semanticManager, ParameterToAnyType ParameterToAnyTypeForCaller)
    {
      if (ParameterToAnyTypeForCaller == null)
      {
        return false;
      }

      bool isTrue = true;

      object rule = this.GetRuleType(ParameterToAnyTypeForCaller, this.CallerIdentInfoType);
      if (rule == null)
      {
        return false;
      }

      if (rule.GetType() == typeof(ParameterToAnyTypeForFBCallee))
      {
        isTrue = this.CheckParameterToAnyTypeParamAssignmentForFBCallee(semanticManager, rule as ParameterToAnyTypeForFBCallee);
      }
      else if (rule.GetType() == typeof(ParameterToAnyTypeForFCCallee))
      {
        isTrue = this.CheckParameterToAnyTypeParamAssignmentForFCCallee(semanticManager, rule as ParameterToAnyTypeForFCCallee);
      }

      return isTrue;
    }

    /// <summary>
    /// Second Any level for an FB callee. It resolves the FB-to-FB or FB-to-FC rule set from the
    /// callee's ident info type.
    /// </summary>
    private bool CheckParameterToAnyTypeParamAssignmentForFBCallee(ISemanticManager semanticManager, ParameterToAnyTypeForFBCallee ParameterToAnyTypeForFBCallee)
    {
      bool isTrue = true;
      if (ParameterToAnyTypeForFBCallee == null)
      {
        return false;
      }

      object rule = this.GetRuleType(ParameterToAnyTypeForFBCallee, this.CalleeIdentInfoType);
      if (rule == null)
      {
        return false;
      }

      if (rule.GetType() == typeof(RulesForFBToFB))
      {
        isTrue = this.CheckParameterToAnyTypeFBToFB(semanticManager, rule as RulesForFBToFB);
      }
      else if (rule.GetType() == typeof(RulesForFBToFC))
      {
        isTrue = this.CheckParameterToAnyTypeFBToFC(semanticManager, rule as RulesForFBToFC);
      }

      return isTrue;
    }

    /// <summary>
    /// Second Any level for an FC callee. It resolves the FC-to-FB or FC-to-FC rule set from the
    /// callee's ident info type.
    /// </summary>
    private bool CheckParameterToAnyTypeParamAssignmentForFCCallee(ISemanticManager semanticManager, ParameterToAnyTypeForFCCallee ParameterToAnyTypeForFCCallee)
    {
      bool isTrue = true;
      if (ParameterToAnyTypeForFCCallee == null)
      {
        return false;
      }

      object rule = this.GetRuleType(ParameterToAnyTypeForFCCallee, this.CalleeIdentInfoType);
      if (rule == null)
      {
        return false;
      }

      if (rule.GetType() == typeof(RulesForFCToFB))
      {
        isTrue = this.CheckParameterToAnyTypeFCToFB(semanticManager, rule as RulesForFCToFB);
      }
      else if (rule.GetType() == typeof(RulesForFCToFC))
      {
        isTrue = this.CheckParameterToAnyTypeFCToFC(semanticManager, rule as RulesForFCToFC);
      }

      return isTrue;
    }

    /// <summary>
    /// Any check for an Input parameter. It is shared by the FC-to-FC, FC-to-FB and FB-to-FC Input
    /// paths. Unlike the Variant family, Classic has an accepting validator here, while Plus1200 is
    /// rejected. Plus1500 uses a validator that can also request a warning.
    /// </summary>
    private bool RulesParameterToAnyFCFBInput(ISemanticManager semanticManager, RulesInput rulesInput)
    {
      if (rulesInput == null)
      {
        return false;
      }

      TargetCpu targetCpu = semanticManager.ParserOptions.CurrentCpu;
      object ruleNameCPU = null;
      rulesInput.RulesCPUDictionary.TryGetValue(targetCpu, out ruleNameCPU);

      if (ruleNameCPU == null)
      {
        return false;
      }

      if (ruleNameCPU.GetType() == typeof(RulesClassicInput))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToAnyTypeParamAssignmentAllCallsClassic(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1500Input))
      {
        // The warning flag is copied into a local, passed by ref so the validator can change it,
        // and then stored back. The write-back happens whether or not the argument is valid, so a
        // warning can be recorded even for a rejected assignment.
        bool isThrowWarning = this.IsThrowWarning;
        bool isValid = ParamAssignmentUtility.GetInstance.IsValidParamterToAnyTypeParamAssignmentToAllCallsPlus(this.GetRightSymbolInfo(), ref isThrowWarning, semanticManager.LegacyIdentInfoTypeTranslator);
        this.IsThrowWarning = isThrowWarning;
        return isValid;
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1200Input))
      {
        // This explicit Plus1200 branch gives the same result as falling through to the final
        // return.
        return false;
      }

      return false;
    }

    /// <summary>
    /// Any dispatcher, FC to FC. All three sections have their own CPU-level check. A missing
    /// section entry or an unknown rule type returns false.
    /// </summary>
    private bool CheckParameterToAnyTypeFCToFC(ISemanticManager semanticManager, RulesForFCToFC rulesForFCToFC)
    {
      if (null == rulesForFCToFC)
      {
        return false;
      }

      object rule = null;
      rulesForFCToFC.RulesMapDictionary.TryGetValue(this.LeftSymbolInfoSection, out rule);

      if (rule == null)
      {
        return false;
      }

      if (rule.GetType() == typeof(RulesInput))
      {
        return this.RulesInputParameterToAnyFCToFC(semanticManager, rule as RulesInput);
      }
      else if (rule.GetType() == typeof(RulesInOut))
      {
        return this.RulesInOutParameterToAnyFCToFC(semanticManager, rule as RulesInOut);
      }
      else if (rule.GetType() == typeof(RulesOutput))
      {
        return this.RulesOutputParameterToAnyFCToFC(semanticManager, rule as RulesOutput);
      }

      return false;
    }

    /// <summary>
    /// Any check for an Output parameter, FC to FC. Classic uses the FC-to-FC classic-output
    /// validator. Plus1500 uses the general FC-to-all-calls Any validator. Plus1200 and unknown
    /// entries return false.
    /// </summary>
    private bool RulesOutputParameterToAnyFCToFC(ISemanticManager semanticManager, RulesOutput rulesOutput)
    {
      if (null == rulesOutput)
      {
        return false;
      }

      TargetCpu targetCpu = semanticManager.ParserOptions.CurrentCpu;
      object ruleNameCPU = null;
      rulesOutput.RulesCPUDictionary.TryGetValue(targetCpu, out ruleNameCPU);
      if (ruleNameCPU == null)
      {
        return false;
      }

      if (ruleNameCPU.GetType() == typeof(RulesClassicOutput))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToAnyTypeParamAssignForFCToFCCallClassicOutput(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1500Output))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToAnyTypeParamAssignmentForFCToAllCalls(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1200Output))
      {
        return false;
      }

      return false;
    }

    /// <summary>
    /// Any check for an InOut parameter, FC to FC. Classic and Plus1500 call the same
    /// FC-to-all-calls validator. For InOut, the CPU therefore only matters in that Plus1200 and
    /// missing entries are rejected.
    /// </summary>
    private bool RulesInOutParameterToAnyFCToFC(ISemanticManager semanticManager, RulesInOut rulesInOut)
    {
      if (null == rulesInOut)
      {
        return false;
      }

      TargetCpu targetCpu = semanticManager.ParserOptions.CurrentCpu;
      object ruleNameCPU = null;
      rulesInOut.RulesCPUDictionary.TryGetValue(targetCpu, out ruleNameCPU);
      if (ruleNameCPU == null)
      {
        return false;
      }

      if (ruleNameCPU.GetType() == typeof(RulesClassicInOut))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToAnyTypeParamAssignmentForFCToAllCalls(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1500InOut))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToAnyTypeParamAssignmentForFCToAllCalls(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1200InOut))
      {
        return false;
      }

      return false;
    }

    /// <summary>
    /// Input needs no FC-to-FC-specific handling, so this forwards to the shared input check.
    /// </summary>
    private bool RulesInputParameterToAnyFCToFC(ISemanticManager semanticManager, RulesInput rulesInput)
    {
      return this.RulesParameterToAnyFCFBInput(semanticManager, rulesInput);
    }

    /// <summary>
    /// Any dispatcher, FC to FB. Input and InOut have CPU-level checks, and the Output section is
    /// always rejected.
    /// </summary>
    private bool CheckParameterToAnyTypeFCToFB(ISemanticManager semanticManager, RulesForFCToFB rulesForFCToFB)
    {
      if (null == rulesForFCToFB)
      {
        return false;
      }

      object rule = null;
      rulesForFCToFB.RulesMapDictionary.TryGetValue(this.LeftSymbolInfoSection, out rule);

      if (rule == null)
      {
        return false;
      }

      if (rule.GetType() == typeof(RulesInput))
      {
        return this.RulesInputParameterToAnyFCToFB(semanticManager, rule as RulesInput);
      }
      else if (rule.GetType() == typeof(RulesInOut))
      {
        return this.RulesInOutParameterToAnyFCToFB(semanticManager, rule as RulesInOut);
      }
      else if (rule.GetType() == typeof(RulesOutput))
      {
        return this.RulesOutputParameterToAnyFCToFB();
      }

      return false;
    }

    /// <summary>
    /// Output parameters never accept an Any argument on the FC-to-FB path.
    /// </summary>
    private bool RulesOutputParameterToAnyFCToFB()
    {
      return false;
    }

    /// <summary>
    /// Same table as the FC-to-FC InOut Any check. Classic and Plus1500 share the FC-to-all-calls
    /// validator, and Plus1200 is rejected.
    /// </summary>
    private bool RulesInOutParameterToAnyFCToFB(ISemanticManager semanticManager, RulesInOut rulesInOut)
    {
      if (null == rulesInOut)
      {
        return false;
      }

      TargetCpu targetCpu = semanticManager.ParserOptions.CurrentCpu;
      object ruleNameCPU = null;
      rulesInOut.RulesCPUDictionary.TryGetValue(targetCpu, out ruleNameCPU);
      if (ruleNameCPU == null)
      {
        return false;
      }

      if (ruleNameCPU.GetType() == typeof(RulesClassicInOut))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToAnyTypeParamAssignmentForFCToAllCalls(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1500InOut))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToAnyTypeParamAssignmentForFCToAllCalls(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1200InOut))
      {
        return false;
      }

      return false;
    }

    /// <summary>
    /// Forwards to the shared input check used by the FC-to-FC and FB-to-FC paths.
    /// </summary>
    private bool RulesInputParameterToAnyFCToFB(ISemanticManager semanticManager, RulesInput rulesInput)
    {
      return this.RulesParameterToAnyFCFBInput(semanticManager, rulesInput);
    }

    /// <summary>
    /// Any dispatcher, FB to FC. All three sections are checked, with Output handled by its own
    /// CPU-level method.
    /// </summary>
    private bool CheckParameterToAnyTypeFBToFC(ISemanticManager semanticManager, RulesForFBToFC rulesForFBToFC)
    {
      if (null == rulesForFBToFC)
      {
        return false;
      }

      object rule = null;
      rulesForFBToFC.RulesMapDictionary.TryGetValue(this.LeftSymbolInfoSection, out rule);

      if (rule == null)
      {
        return false;
      }

      if (rule.GetType() == typeof(RulesInput))
      {
        return this.RulesInputParameterToAnyFBToFC(semanticManager, rule as RulesInput);
      }
      else if (rule.GetType() == typeof(RulesInOut))
      {
        return this.RulesInOutParameterToAnyFBToFC(semanticManager, rule as RulesInOut);
      }
      else if (rule.GetType() == typeof(RulesOutput))
      {
        return this.RulesOutputParameterToAnyFBToFC(semanticManager, rule as RulesOutput);
      }

      return false;
    }

    /// <summary>
    /// Any check for an Output parameter, FB to FC. Classic uses the FB-to-all-calls validator and
    /// Plus1500 uses its Plus counterpart. Plus1200 and missing entries are rejected.
    /// </summary>
    private bool RulesOutputParameterToAnyFBToFC(ISemanticManager semanticManager, RulesOutput rulesOutput)
    {
      if (null == rulesOutput)
      {
        return false;
      }

      TargetCpu targetCpu = semanticManager.ParserOptions.CurrentCpu;
      object ruleNameCPU = null;
      rulesOutput.RulesCPUDictionary.TryGetValue(targetCpu, out ruleNameCPU);

      if (ruleNameCPU == null)
      {
        return false;
      }

      if (ruleNameCPU.GetType() == typeof(RulesClassicOutput))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToAnyTypeParamAssignmentFBToAllCalls(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1500Output))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToAnyTypeParamAssignmentFBToAllCallsForPlus(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1200Output))
      {
        return false;
      }

      return false;
    }

    /// <summary>
    /// Any check for an InOut parameter, FB to FC. It uses the same validator pair as the Output
    /// case: the FB-to-all-calls validator for Classic and its Plus counterpart for Plus1500.
    /// Plus1200 is rejected.
    /// </summary>
    private bool RulesInOutParameterToAnyFBToFC(ISemanticManager semanticManager, RulesInOut rulesInOut)
    {
      if (null == rulesInOut)
      {
        return false;
      }

      TargetCpu targetCpu = semanticManager.ParserOptions.CurrentCpu;
      object ruleNameCPU = null;
      rulesInOut.RulesCPUDictionary.TryGetValue(targetCpu, out ruleNameCPU);

      if (ruleNameCPU == null)
      {
        return false;
      }

      if (ruleNameCPU.GetType() == typeof(RulesClassicInOut))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToAnyTypeParamAssignmentFBToAllCalls(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1500InOut))
      {
        return ParamAssignmentUtility.GetInstance.IsValidParamterToAnyTypeParamAssignmentFBToAllCallsForPlus(this.GetRightSymbolInfo(), semanticManager.LegacyIdentInfoTypeTranslator);
      }
      else if (ruleNameCPU.GetType() == typeof(RulesPlus1200InOut))
      {
        return false;
      }

      return false;
    }

    /// <summary>
    /// An FB caller's Input section uses the same shared input check as the FC-caller paths.
    /// </summary>
    private bool RulesInputParameterToAnyFBToFC(ISemanticManager semanticManager, RulesInput rulesInput)
    {
      return this.RulesParameterToAnyFCFBInput(semanticManager, rulesInput);
    }

    /// <summary>
    /// Any dispatcher, FB to FB. It delegates Input and InOut to their own checks, and the Output
    /// section is always rejected.
    /// </summary>
    private bool CheckParameterToAnyTypeFBToFB(ISemanticManager semanticManager, RulesForFBToFB rulesForFBToFB)
    {
      if (null == rulesForFBToFB)
      {
        return false;
      }

      object rule = null;
      rulesForFBToFB.RulesMapDictionary.TryGetValue(this.LeftSymbolInfoSection, out rule);
      if (rule == null)
      {
        return false;
      }

      if (rule.GetType() == typeof(RulesInput))
      {
        return this.RulesInputParameterToAnyFBToFB(semanticManager, rule as RulesInput);
      }
      else if (rule.GetType() == typeof(RulesInOut))
      {
        return this.RulesInOutParameterToAnyFBToFB(semanticManager, rule as RulesInOut);
      }
      else if (rule.GetType() == typeof(RulesOutput))
      {
        return this.RulesOutputParameterToAnyFBToFB();
      }

      return false;
    }

    /// <summary>
    /// Output parameters never accept an Any argument on the FB-to-FB path.
    /// </summary>
    private bool RulesOutputParameterToAnyFBToFB()
    {
      return false;
    }
  }
}
