/*
 * Builds a two-level table of RulesForRemote leaves. ExpressionToRemoteType keys TypeClass.Real,
 * Int and DB_Dyn to separate ExpressionToRemoteTypeForCallee maps. Each of those maps Real, Byte,
 * Int, DInt, Bool, Word and Char in RulesMapDictionary, and SclTypes.BuildInFunction in
 * RulesMapForSclTypesDictionary, to its own RulesForRemote. That makes 24 leaf objects per outer
 * instance.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.Lang.Model.Idents;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class ExpressionToRemoteType : RulesDataTypeMap
    {
        public ExpressionToRemoteType()
        {
            RulesMapDictionary.Add(TypeClass.Real, new ExpressionToRemoteTypeForCallee());
            RulesMapDictionary.Add(TypeClass.Int, new ExpressionToRemoteTypeForCallee());
            RulesMapDictionary.Add(TypeClass.DB_Dyn, new ExpressionToRemoteTypeForCallee());
        }
    }

    internal class ExpressionToRemoteTypeForCallee : RulesDataTypeMap
    {
        public ExpressionToRemoteTypeForCallee()
        {

            RulesMapDictionary.Add(TypeClass.Real, new RulesForRemote());
            RulesMapDictionary.Add(TypeClass.Byte, new RulesForRemote());
            RulesMapDictionary.Add(TypeClass.Int, new RulesForRemote());
            RulesMapDictionary.Add(TypeClass.DInt, new RulesForRemote());
            RulesMapDictionary.Add(TypeClass.Bool, new RulesForRemote());
            RulesMapDictionary.Add(TypeClass.Word, new RulesForRemote());
            RulesMapDictionary.Add(TypeClass.Char, new RulesForRemote());

            // The BuildInFunction entry goes into the separate SCL-types map, not the TypeClass
            // map filled above.
            RulesMapForSclTypesDictionary.Add(SclTypes.BuildInFunction, new RulesForRemote());

        }

    }

    /// <summary>
    /// RulesForRemote has no fields or base type, so an entry holding it carries only its type.
    /// </summary>
    internal class RulesForRemote
    {
        public RulesForRemote()
        {
        }
    }
}
