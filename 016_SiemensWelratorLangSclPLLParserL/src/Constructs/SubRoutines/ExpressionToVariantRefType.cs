/*
 * Fills a rule table ending in RulesForVariantRef. The outer map gives TypeClass.Real, Int and
 * DB_Dyn each its own ExpressionToVariantRefTypeForCallee. Every callee map keys seven TypeClass
 * values and SclTypes.BuildInFunction to a new RulesForVariantRef. One outer instance therefore
 * holds three callee maps and 24 leaves, and no leaf object is shared between keys.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.Lang.Model.Idents;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class ExpressionToVariantRefType : RulesDataTypeMap
    {
        public ExpressionToVariantRefType()
        {
            RulesMapDictionary.Add(TypeClass.Real, new ExpressionToVariantRefTypeForCallee());
            RulesMapDictionary.Add(TypeClass.Int, new ExpressionToVariantRefTypeForCallee());
            RulesMapDictionary.Add(TypeClass.DB_Dyn, new ExpressionToVariantRefTypeForCallee());
        }
    }

    internal class ExpressionToVariantRefTypeForCallee : RulesDataTypeMap
    {
        public ExpressionToVariantRefTypeForCallee()
        {
            RulesMapDictionary.Add(TypeClass.Real, new RulesForVariantRef());

            RulesMapDictionary.Add(TypeClass.Byte, new RulesForVariantRef());

            // Although it is added third, this entry goes to RulesMapForSclTypesDictionary, so it
            // does not affect the TypeClass map.
            RulesMapForSclTypesDictionary.Add(SclTypes.BuildInFunction, new RulesForVariantRef());

            RulesMapDictionary.Add(TypeClass.Int, new RulesForVariantRef());

            RulesMapDictionary.Add(TypeClass.DInt, new RulesForVariantRef());

            RulesMapDictionary.Add(TypeClass.Bool, new RulesForVariantRef());

            RulesMapDictionary.Add(TypeClass.Word, new RulesForVariantRef());

            RulesMapDictionary.Add(TypeClass.Char, new RulesForVariantRef());

        }

    }

    /// <summary>
    /// RulesForVariantRef has no members; its type alone is what an entry provides.
    /// </summary>
    internal class RulesForVariantRef
    {
        public RulesForVariantRef()
        {
        }
    }
}
