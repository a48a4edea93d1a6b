/*
 * Defines the ANY and POINTER rule as a section map whose constructor registers one rule each for
 * Input, InOut and Output parameters in the inherited dictionary.
 */
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class VarAbsToAnyPointerType : RulesSectionTypeMap
    {
        public VarAbsToAnyPointerType()
        {
            this.RulesMapDictionary.Add(Section.Input, new RulesInput());
            this.RulesMapDictionary.Add(Section.InOut, new RulesInOut());
            this.RulesMapDictionary.Add(Section.Output, new RulesOutput());
        }
    }
}
