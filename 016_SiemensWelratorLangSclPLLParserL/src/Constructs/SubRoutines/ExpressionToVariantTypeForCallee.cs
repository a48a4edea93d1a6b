/*
 * Maps seven TypeClass keys (Real, Byte, Int, DInt, Bool, Word and Char) and
 * SclTypes.BuildInFunction each to a separate RulesForVariant, eight leaves per instance.
 * RulesForVariant has no members, so every entry carries only its type.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.Lang.Model.Idents;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class ExpressionToVariantTypeForCallee : RulesDataTypeMap
    {
        public ExpressionToVariantTypeForCallee()
        {
            RulesMapDictionary.Add(TypeClass.Real, new RulesForVariant());
            RulesMapDictionary.Add(TypeClass.Byte, new RulesForVariant());
            RulesMapDictionary.Add(TypeClass.Int, new RulesForVariant());
            RulesMapDictionary.Add(TypeClass.DInt, new RulesForVariant());
            RulesMapDictionary.Add(TypeClass.Bool, new RulesForVariant());
            RulesMapDictionary.Add(TypeClass.Word, new RulesForVariant());
            RulesMapDictionary.Add(TypeClass.Char, new RulesForVariant());
            
            // This is the sole entry in the SCL-types map; the other seven keys are in
            // RulesMapDictionary.
            RulesMapForSclTypesDictionary.Add(SclTypes.BuildInFunction, new RulesForVariant());

        }

    }

    internal class RulesForVariant
    {
        public RulesForVariant()
        {
        }
    }
}
