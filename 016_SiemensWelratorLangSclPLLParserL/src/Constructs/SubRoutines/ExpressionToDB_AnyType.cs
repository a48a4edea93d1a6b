/*
 * Fills a two-level rule table ending in RulesForDB_Any. ExpressionToDB_AnyType maps
 * TypeClass.Real, Int and DB_Dyn each to its own ExpressionToDB_AnyTypeForCallee. That callee map
 * puts seven TypeClass keys in RulesMapDictionary and SclTypes.BuildInFunction in
 * RulesMapForSclTypesDictionary. Each Add builds a fresh leaf, so one outer instance holds 3 × 8 =
 * 24 RulesForDB_Any objects.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.Lang.Model.Idents;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class ExpressionToDB_AnyType : RulesDataTypeMap
    {
        public ExpressionToDB_AnyType()
        {
            RulesMapDictionary.Add(TypeClass.Real, new ExpressionToDB_AnyTypeForCallee());
            RulesMapDictionary.Add(TypeClass.Int, new ExpressionToDB_AnyTypeForCallee());
            RulesMapDictionary.Add(TypeClass.DB_Dyn, new ExpressionToDB_AnyTypeForCallee());
        }
    }

    internal class ExpressionToDB_AnyTypeForCallee : RulesDataTypeMap
    {
        public ExpressionToDB_AnyTypeForCallee()
        {
            RulesMapDictionary.Add(TypeClass.Real, new RulesForDB_Any());
            RulesMapDictionary.Add(TypeClass.Byte, new RulesForDB_Any());
            
            // This entry sits between TypeClass entries but goes into the SCL-types map, so its
            // position does not change what RulesMapDictionary holds.
            RulesMapForSclTypesDictionary.Add(SclTypes.BuildInFunction, new RulesForDB_Any());

            RulesMapDictionary.Add(TypeClass.Int, new RulesForDB_Any());
            RulesMapDictionary.Add(TypeClass.DInt, new RulesForDB_Any());
            RulesMapDictionary.Add(TypeClass.Bool, new RulesForDB_Any());
            RulesMapDictionary.Add(TypeClass.Word, new RulesForDB_Any());
            RulesMapDictionary.Add(TypeClass.Char, new RulesForDB_Any());

        }

    }

    /// <summary>
    /// RulesForDB_Any has no fields or base type; its type is the only information an entry
    /// carries.
    /// </summary>
    internal class RulesForDB_Any
    {
        public RulesForDB_Any()
        {
        }
    }
}
