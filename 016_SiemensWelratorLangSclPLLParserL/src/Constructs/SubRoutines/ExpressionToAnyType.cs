/*
 * Builds a two-level table whose leaves are RulesForAny objects. The outer map keys
 * TypeClass.Real, Int and DB_Dyn, and each of those keys gets a callee map. Each callee map keys
 * seven TypeClass values in RulesMapDictionary and SclTypes.BuildInFunction in
 * RulesMapForSclTypesDictionary. Every Add creates a new instance, so one ExpressionToAnyType
 * holds 3 callee maps and 3 × 8 = 24 RulesForAny objects.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.Lang.Model.Idents;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class ExpressionToAnyType : RulesDataTypeMap
    {
        public ExpressionToAnyType()
        {
            // Each outer key gets its own ExpressionToAnyTypeForCallee, so the three callee maps
            // share no objects.
            RulesMapDictionary.Add(TypeClass.Real, new ExpressionToAnyTypeForCallee());
            RulesMapDictionary.Add(TypeClass.Int, new ExpressionToAnyTypeForCallee());
            RulesMapDictionary.Add(TypeClass.DB_Dyn, new ExpressionToAnyTypeForCallee());
        }
    }

    internal class ExpressionToAnyTypeForCallee : RulesDataTypeMap
    {
        public ExpressionToAnyTypeForCallee()
        {
            RulesMapDictionary.Add(TypeClass.Real, new RulesForAny());
            RulesMapDictionary.Add(TypeClass.Byte, new RulesForAny());
            RulesMapDictionary.Add(TypeClass.Int, new RulesForAny());
            RulesMapDictionary.Add(TypeClass.DInt, new RulesForAny());
            RulesMapDictionary.Add(TypeClass.Bool, new RulesForAny());
            RulesMapDictionary.Add(TypeClass.Word, new RulesForAny());
            RulesMapDictionary.Add(TypeClass.Char, new RulesForAny());

            RulesMapForSclTypesDictionary.Add(SclTypes.BuildInFunction, new RulesForAny());

        }

    }

    /// <summary>
    /// RulesForAny has no members and no base type, so an entry holding one carries only its type.
    /// </summary>
    internal class RulesForAny
    {
        public RulesForAny()
        {
        }
    }
}
