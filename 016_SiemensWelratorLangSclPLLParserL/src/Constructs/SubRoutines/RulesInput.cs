/*
 * Registers one rule object for each target CPU family (AS300400, AS1200, AS1500) for each
 * parameter direction: input, in/out and output. Each class inherits its own TargetCpu-keyed
 * dictionary from RulesCpuType, which starts empty for every instance, and fills it in its
 * constructor. A caller gets the rules for a direction by constructing that class and then takes
 * the entry for a CPU by its TargetCpu key.
 */
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class RulesInput : RulesCpuType
     {
        internal RulesInput()
        {
            //Classic is AS300/400
            RulesCPUDictionary.Add(TargetCpu.AS300400, new RulesClassicInput());
            // Dictionary.Add throws on a repeated key, so each TargetCpu can be registered only
            // once per instance.
            RulesCPUDictionary.Add(TargetCpu.AS1200, new RulesPlus1200Input());
            RulesCPUDictionary.Add(TargetCpu.AS1500, new RulesPlus1500Input());
        }
    }

    internal class RulesInOut : RulesCpuType
    {
        internal RulesInOut()
        {
            //Classic is AS300/400
            RulesCPUDictionary.Add(TargetCpu.AS300400, new RulesClassicInOut());
            RulesCPUDictionary.Add(TargetCpu.AS1200, new RulesPlus1200InOut());
            RulesCPUDictionary.Add(TargetCpu.AS1500, new RulesPlus1500InOut());
        }
    }

    internal class RulesOutput : RulesCpuType
    {
        internal RulesOutput()
        {
            //Classic is AS300/400
            RulesCPUDictionary.Add(TargetCpu.AS300400, new RulesClassicOutput());
            RulesCPUDictionary.Add(TargetCpu.AS1200, new RulesPlus1200Output());
            RulesCPUDictionary.Add(TargetCpu.AS1500, new RulesPlus1500Output());
        }
    }

    // Output

    internal class RulesPlus1500Output
    {
    }

    // OUTPUT

    internal class RulesPlus1200Output
    { }

    // OUTPUT
    internal class RulesClassicOutput
    { }


    // INOUT
    internal class RulesPlus1500InOut
    {

    }

    // INOUT

    internal class RulesPlus1200InOut
    {
    }

    // INOUT
    internal class RulesClassicInOut
    {
    }

    // Input

    internal class RulesPlus1200Input
    {
    }

    // input

    internal class RulesPlus1500Input
    {
    }

    // Input
    internal class RulesClassicInput
    {

    }
}
