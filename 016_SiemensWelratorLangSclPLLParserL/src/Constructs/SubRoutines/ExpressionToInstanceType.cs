/*
 * Builds a rule table ending in RulesForInstance objects. The outer map sends TypeClass.Real, Int
 * and DB_Dyn each to a separate ExpressionToInstanceTypeForCallee. Each callee map keys Real,
 * Byte, Int, DInt, Bool, Word and Char, plus SclTypes.BuildInFunction in the SCL-types map, to a
 * new RulesForInstance. Constructing the outer map therefore creates 3 callee maps and 24 leaves.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.Lang.Model.Idents;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class ExpressionToInstanceType : RulesDataTypeMap
    {
        public ExpressionToInstanceType()
        {
            RulesMapDictionary.Add(TypeClass.Real, new ExpressionToInstanceTypeForCallee());
            RulesMapDictionary.Add(TypeClass.Int, new ExpressionToInstanceTypeForCallee());
            RulesMapDictionary.Add(TypeClass.DB_Dyn, new ExpressionToInstanceTypeForCallee());
        }
    }

    internal class ExpressionToInstanceTypeForCallee : RulesDataTypeMap
    {
        public ExpressionToInstanceTypeForCallee()
        {
            RulesMapDictionary.Add(TypeClass.Real, new RulesForInstance());
            RulesMapDictionary.Add(TypeClass.Byte, new RulesForInstance());

            // BuildInFunction is keyed by SclTypes rather than TypeClass, so it lives in
            // RulesMapForSclTypesDictionary apart from the other seven keys.
            RulesMapForSclTypesDictionary.Add(SclTypes.BuildInFunction, new RulesForInstance());

            RulesMapDictionary.Add(TypeClass.Int, new RulesForInstance());
            RulesMapDictionary.Add(TypeClass.DInt, new RulesForInstance());
            RulesMapDictionary.Add(TypeClass.Bool, new RulesForInstance());
            RulesMapDictionary.Add(TypeClass.Word, new RulesForInstance());
            RulesMapDictionary.Add(TypeClass.Char, new RulesForInstance());

        }

    }

    /// <summary>
    /// RulesForInstance has no members, so reaching one in the table yields only its type.
    /// </summary>
    internal class RulesForInstance
    {
        public RulesForInstance()
        {
        }
    }
}
