/*
 * Defines the number-type rule as a section map whose constructor registers separate Input, InOut
 * and Output rules, the same sections VarAbsToAnyPointerType registers.
 */
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class VarAbsToNumberType : RulesSectionTypeMap
    {
        public VarAbsToNumberType()
        {
            this.RulesMapDictionary.Add(Section.Input, new RulesInput());
            this.RulesMapDictionary.Add(Section.InOut, new RulesInOut());
            this.RulesMapDictionary.Add(Section.Output, new RulesOutput());
        }
    }
}
