/*
 * Fills the inherited rule tables once, at construction, so that a data type class picks the rule
 * object for that type. Most number-like classes share VarAbsToNumberType, which in turn picks a
 * rule per parameter section. Pointer, remote, variant-like and REAL classes get their own rule
 * classes instead. One entry is keyed by an SclTypes value rather than a TypeClass.
 */
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Derived from RulesDataTypeMap, whose two dictionaries the constructor fills; this class adds
    /// no members of its own.
    /// </summary>
    internal class RulesVarAbsToParameterType : RulesDataTypeMap
    {
        public RulesVarAbsToParameterType()
        {
            // Each entry gets its own new rule instance, even where the rule class repeats, so no
            // two type classes share a rule object.
            this.RulesMapDictionary.Add(TypeClass.SINT, new VarAbsToNumberType());
            this.RulesMapDictionary.Add(TypeClass.USINT, new VarAbsToNumberType());
            this.RulesMapDictionary.Add(TypeClass.WORD, new VarAbsToNumberType());
            this.RulesMapDictionary.Add(TypeClass.INT, new VarAbsToNumberType());
            this.RulesMapDictionary.Add(TypeClass.BOOL, new VarAbsToNumberType());
            this.RulesMapDictionary.Add(TypeClass.BYTE, new VarAbsToNumberType());
            this.RulesMapDictionary.Add(TypeClass.DINT, new VarAbsToNumberType());
            this.RulesMapDictionary.Add(TypeClass.LINT, new VarAbsToNumberType());
            this.RulesMapDictionary.Add(TypeClass.C_STRING80, new VarAbsToNumberType());
            this.RulesMapDictionary.Add(TypeClass.TestUDT, new VarAbsToNumberType());
            // This key is an SclTypes value, so it goes into the separate SclTypes table; a lookup
            // in RulesMapDictionary by TypeClass won't find it.
            this.RulesMapForSclTypesDictionary.Add(Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.SclTypes.BuildInFunction, new VarAbsToNumberType());
            this.RulesMapDictionary.Add(TypeClass.BCDCF, new VarAbsToNumberType());
            this.RulesMapDictionary.Add(TypeClass.POINTER, new VarAbsToAnyPointerType());
            this.RulesMapDictionary.Add(TypeClass.ANY, new VarAbsToAnyPointerType());
            this.RulesMapDictionary.Add(TypeClass.REMOTE, new VarAbsToRemoteType());
            // The variant-like, timer, counter, string, user-defined and block classes below all
            // map to VarAbsToVariantType.
            this.RulesMapDictionary.Add(TypeClass.VARIANT, new VarAbsToVariantType());
            this.RulesMapDictionary.Add(TypeClass.DATE, new VarAbsToVariantType());
            this.RulesMapDictionary.Add(TypeClass.TOD, new VarAbsToVariantType());
            this.RulesMapDictionary.Add(TypeClass.TIME_OF_DAY, new VarAbsToVariantType());
            this.RulesMapDictionary.Add(TypeClass.TIMER, new VarAbsToVariantType());
            this.RulesMapDictionary.Add(TypeClass.Counter, new VarAbsToVariantType());
            this.RulesMapDictionary.Add(TypeClass.USERDEFINED, new VarAbsToVariantType());
            this.RulesMapDictionary.Add(TypeClass.STRING, new VarAbsToVariantType());
            this.RulesMapDictionary.Add(TypeClass.BLOCK_FC, new VarAbsToVariantType());
            this.RulesMapDictionary.Add(TypeClass.BLOCK_DB, new VarAbsToVariantType());
            this.RulesMapDictionary.Add(TypeClass.BLOCK_FB, new VarAbsToVariantType());
            this.RulesMapDictionary.Add(TypeClass.REAL, new VarAbsToParameterType());
        }
    }
}
