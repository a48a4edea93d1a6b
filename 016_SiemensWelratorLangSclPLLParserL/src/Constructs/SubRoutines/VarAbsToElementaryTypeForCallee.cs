/*
 * Maps a smaller set of data type classes (BOOL, BYTE, WORD, INT, DINT, LINT, C_STRING80 and
 * built-in functions) to RuleVarAbsToElementaryType, filling the inherited RulesDataTypeMap tables
 * at construction.
 */
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Idents;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class VarAbsToElementaryTypeForCallee : RulesDataTypeMap
    {
        public VarAbsToElementaryTypeForCallee()
        {
            this.RulesMapDictionary.Add(TypeClass.BOOL, new RuleVarAbsToElementaryType());
            this.RulesMapDictionary.Add(TypeClass.BYTE, new RuleVarAbsToElementaryType());
            // The built-in function entry is keyed by an SclTypes value, so it lands in the
            // separate SclTypes table, not the TypeClass one.
            this.RulesMapForSclTypesDictionary.Add(Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.SclTypes.BuildInFunction, new RuleVarAbsToElementaryType());
            this.RulesMapDictionary.Add(TypeClass.WORD, new RuleVarAbsToElementaryType());
            this.RulesMapDictionary.Add(TypeClass.INT, new RuleVarAbsToElementaryType());
            this.RulesMapDictionary.Add(TypeClass.DINT, new RuleVarAbsToElementaryType());
            this.RulesMapDictionary.Add(TypeClass.LINT, new RuleVarAbsToElementaryType());
            this.RulesMapDictionary.Add(TypeClass.C_STRING80, new RuleVarAbsToElementaryType());
        }
    }
}
