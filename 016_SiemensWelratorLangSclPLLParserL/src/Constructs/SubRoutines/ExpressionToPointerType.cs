/*
 * Sets up a rule table for RulesForPointer. The outer map gives TypeClass.Real, Int and DB_Dyn
 * each a fresh ExpressionToPointerTypeForCallee. Each callee map maps seven TypeClass keys and
 * SclTypes.BuildInFunction to a new RulesForPointer, which makes 3 × 8 = 24 leaf objects per
 * ExpressionToPointerType.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.Lang.Model.Idents;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
internal class ExpressionToPointerType : RulesDataTypeMap
{
public ExpressionToPointerType()
{
RulesMapDictionary.Add(TypeClass.Real, new ExpressionToPointerTypeForCallee());
RulesMapDictionary.Add(TypeClass.Int, new ExpressionToPointerTypeForCallee());
RulesMapDictionary.Add(TypeClass.DB_Dyn, new ExpressionToPointerTypeForCallee());
}
}

internal class ExpressionToPointerTypeForCallee : RulesDataTypeMap
{
public ExpressionToPointerTypeForCallee()
{

RulesMapDictionary.Add(TypeClass.Real, new RulesForPointer());
RulesMapDictionary.Add(TypeClass.Byte, new RulesForPointer());
RulesMapDictionary.Add(TypeClass.Int, new RulesForPointer());
RulesMapDictionary.Add(TypeClass.DInt, new RulesForPointer());
RulesMapDictionary.Add(TypeClass.Bool, new RulesForPointer());
RulesMapDictionary.Add(TypeClass.Word, new RulesForPointer());
RulesMapDictionary.Add(TypeClass.Char, new RulesForPointer());

// This is the only entry in the SCL-types map; the seven above go to RulesMapDictionary.
RulesMapForSclTypesDictionary.Add(SclTypes.BuildInFunction, new RulesForPointer());

}

}

/// <summary>
/// RulesForPointer is empty; an entry's type is all it carries.
/// </summary>
internal class RulesForPointer
{
public RulesForPointer()
{
}
}
}
