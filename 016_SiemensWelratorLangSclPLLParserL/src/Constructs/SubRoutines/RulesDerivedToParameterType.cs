/*
 * Selects rule objects by TypeClass through 25 TypeClass keys plus SclTypes.BuildInFunction.
 * Scalar, string and DTL keys lead to the empty DerivedToNumberType, Remote to the empty
 * DerivedToRemoteType and PlcDT to the empty DerivedToParameterType. Eleven keys lead to a
 * DerivedToVariantType section map. DB_AnyAny and DB_Any lead to callee-level trees that reuse the
 * RulesForFCToFC, RulesForFCToFB, RulesForFBToFB and RulesForFBToFC section maps from
 * RulesDerivedToDerivedType.cs, which shares this namespace.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.Lang.Model.Idents;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class RulesDerivedToParameterType : RulesDataTypeMap
    {
        public RulesDerivedToParameterType()
        {
            // String, WString, Int, DInt, Real, Byte, Bool, Word, Char and DTL, plus
            // BuildInFunction in the SCL-types map, each get a separate DerivedToNumberType. That
            // makes eleven entries with no nested rules.
            RulesMapDictionary.Add(TypeClass.String, new DerivedToNumberType());
            RulesMapDictionary.Add(TypeClass.WString, new DerivedToNumberType());
            RulesMapDictionary.Add(TypeClass.Int, new DerivedToNumberType());
            RulesMapDictionary.Add(TypeClass.DInt, new DerivedToNumberType());
            RulesMapDictionary.Add(TypeClass.Real, new DerivedToNumberType());
            RulesMapDictionary.Add(TypeClass.Byte, new DerivedToNumberType());
            RulesMapDictionary.Add(TypeClass.Bool, new DerivedToNumberType());
            RulesMapDictionary.Add(TypeClass.Word, new DerivedToNumberType());
            RulesMapDictionary.Add(TypeClass.Char, new DerivedToNumberType());
            RulesMapDictionary.Add(TypeClass.DTL, new DerivedToNumberType());
            RulesMapForSclTypesDictionary.Add(SclTypes.BuildInFunction, new DerivedToNumberType());
            // DB_AnyAny and DB_Any lead to TypeClass maps rather than section maps, so reaching a
            // RulesInput through them takes two more keys: a callee key, then an argument key.
            // Each of these two subtrees builds 3 × 8 × 3 = 72 section rule objects.
            RulesMapDictionary.Add(TypeClass.DB_AnyAny, new DerivedToPointerType());
            RulesMapDictionary.Add(TypeClass.DB_Any, new DerivedToAnyType());
            RulesMapDictionary.Add(TypeClass.Remote, new DerivedToRemoteType());
            // Eleven keys, from Variant through DBAccess, each get their own DerivedToVariantType,
            // so a section key follows directly below this level.
            RulesMapDictionary.Add(TypeClass.Variant, new DerivedToVariantType());
            RulesMapDictionary.Add(TypeClass.Fb_Base_Array, new DerivedToVariantType());
            RulesMapDictionary.Add(TypeClass.Fb_Base_Struct, new DerivedToVariantType());
            RulesMapDictionary.Add(TypeClass.Fc_Base_Array, new DerivedToVariantType());
            RulesMapDictionary.Add(TypeClass.Fc_Base_Struct, new DerivedToVariantType());
            RulesMapDictionary.Add(TypeClass.Ft_Base_Array, new DerivedToVariantType());
            RulesMapDictionary.Add(TypeClass.Ft_Base_Struct, new DerivedToVariantType());
            RulesMapDictionary.Add(TypeClass.GlobalVariable, new DerivedToVariantType());
            RulesMapDictionary.Add(TypeClass.Ob_Base_Array, new DerivedToVariantType());
            RulesMapDictionary.Add(TypeClass.Ob_Base_Struct, new DerivedToVariantType());
            RulesMapDictionary.Add(TypeClass.DBAccess, new DerivedToVariantType());
            // PlcDT maps to DerivedToParameterType, which has no members, so this entry holds no
            // section rules.
            RulesMapDictionary.Add(TypeClass.PlcDT, new DerivedToParameterType());
        }
    }

    /// <summary>
    /// DerivedToNumberType, DerivedToRemoteType and DerivedToParameterType have no fields and no
    /// base type, so an entry holding one carries only its type. Their constructors are internal or
    /// public, which makes no difference outside the assembly because the classes themselves are
    /// internal.
    /// </summary>
    internal class DerivedToNumberType
    {
        internal DerivedToNumberType()
        {
        }
    }

    internal class DerivedToRemoteType
    {
        internal DerivedToRemoteType()
        {
        }

    }


    internal class DerivedToParameterType
    {
        public DerivedToParameterType()
        {
        }


    }

    
    /// <summary>
    /// Unlike the empty classes above, this one is a section map. Section.Input, InOut and Output
    /// each get a new RulesInput, RulesInOut or RulesOutput, so the 11 variant keys yield 33
    /// section rule objects.
    /// </summary>
    internal class DerivedToVariantType : RulesSectionTypeMap
    {
        internal DerivedToVariantType()
        {
            RulesMapDictionary.Add(Section.Input, new RulesInput());
            RulesMapDictionary.Add(Section.InOut, new RulesInOut());
            RulesMapDictionary.Add(Section.Output, new RulesOutput());
        }
    }


    /// <summary>
    /// Same shape as RulesDerivedToDerivedType: Real and DB_Dyn lead to an FC-callee map and Int to
    /// an FB-callee map, each a fresh instance.
    /// </summary>
    internal class DerivedToPointerType : RulesDataTypeMap
    {
        public DerivedToPointerType()
        {
            RulesMapDictionary.Add(TypeClass.Real, new DerivedToPointerTypeForFCCallee());
            RulesMapDictionary.Add(TypeClass.Int, new DerivedToPointerTypeForFBCallee());
            RulesMapDictionary.Add(TypeClass.DB_Dyn, new DerivedToPointerTypeForFCCallee());
        }
    }

    /// <summary>
    /// Matches DerivedToDerivedTypeForFBCallee entry for entry. Real, Byte, DInt and
    /// BuildInFunction go to RulesForFBToFC, and Int, Bool, Word and Char go to RulesForFBToFB. A
    /// change to one of these mirrored maps should be checked against the others.
    /// </summary>
    internal class DerivedToPointerTypeForFBCallee : RulesDataTypeMap
    {
        public DerivedToPointerTypeForFBCallee()
        {
            RulesMapDictionary.Add(TypeClass.Real, new RulesForFBToFC());
            RulesMapDictionary.Add(TypeClass.Byte, new RulesForFBToFC());


            RulesMapForSclTypesDictionary.Add(SclTypes.BuildInFunction, new RulesForFBToFC());


            RulesMapDictionary.Add(TypeClass.Int, new RulesForFBToFB());

            // As in the other FB-callee maps, DInt resolves to RulesForFBToFC, not RulesForFBToFB.
            RulesMapDictionary.Add(TypeClass.DInt, new RulesForFBToFC());
            RulesMapDictionary.Add(TypeClass.Bool, new RulesForFBToFB());
            RulesMapDictionary.Add(TypeClass.Word, new RulesForFBToFB());
            RulesMapDictionary.Add(TypeClass.Char, new RulesForFBToFB());
        }
    }

    /// <summary>
    /// Matches DerivedToDerivedTypeForFCCallee: Real, Byte and BuildInFunction go to
    /// RulesForFCToFC, and the other five TypeClass keys go to RulesForFCToFB.
    /// </summary>
    internal class DerivedToPointerTypeForFCCallee : RulesDataTypeMap
    {
        public DerivedToPointerTypeForFCCallee()
        {
            RulesMapDictionary.Add(TypeClass.Real, new RulesForFCToFC());
            RulesMapDictionary.Add(TypeClass.Byte, new RulesForFCToFC());


            RulesMapForSclTypesDictionary.Add(SclTypes.BuildInFunction, new RulesForFCToFC());


            RulesMapDictionary.Add(TypeClass.Int, new RulesForFCToFB());

            RulesMapDictionary.Add(TypeClass.DInt, new RulesForFCToFB());
            RulesMapDictionary.Add(TypeClass.Bool, new RulesForFCToFB());
            RulesMapDictionary.Add(TypeClass.Word, new RulesForFCToFB());
            RulesMapDictionary.Add(TypeClass.Char, new RulesForFCToFB());
        }
    }

    /// <summary>
    /// Built the same way as DerivedToPointerType but with its own callee classes. As written,
    /// DB_AnyAny and DB_Any resolve to the same section-map choice for every callee and argument
    /// key.
    /// </summary>
    internal class DerivedToAnyType : RulesDataTypeMap
    {
        public DerivedToAnyType()
        {
            RulesMapDictionary.Add(TypeClass.Real, new DerivedToAnyTypeForFCCallee());
            // Trace: DB_Any → Int → DInt → Section.Input gives DerivedToAnyType, then
            // DerivedToAnyTypeForFBCallee, then RulesForFBToFC, then RulesInput.
            RulesMapDictionary.Add(TypeClass.Int, new DerivedToAnyTypeForFBCallee());
            RulesMapDictionary.Add(TypeClass.DB_Dyn, new DerivedToAnyTypeForFCCallee());
        }
    }

    /// <summary>
    /// Same entries as DerivedToPointerTypeForFBCallee. Real, Byte, DInt and BuildInFunction go to
    /// RulesForFBToFC, and Int, Bool, Word and Char go to RulesForFBToFB.
    /// </summary>
    internal class DerivedToAnyTypeForFBCallee : RulesDataTypeMap
    {
        public DerivedToAnyTypeForFBCallee()
        {
            RulesMapDictionary.Add(TypeClass.Real, new RulesForFBToFC());
            RulesMapDictionary.Add(TypeClass.Byte, new RulesForFBToFC());


            RulesMapForSclTypesDictionary.Add(SclTypes.BuildInFunction, new RulesForFBToFC());


            RulesMapDictionary.Add(TypeClass.Int, new RulesForFBToFB());

            RulesMapDictionary.Add(TypeClass.DInt, new RulesForFBToFC());
            RulesMapDictionary.Add(TypeClass.Bool, new RulesForFBToFB());
            RulesMapDictionary.Add(TypeClass.Word, new RulesForFBToFB());
            RulesMapDictionary.Add(TypeClass.Char, new RulesForFBToFB());
        }
    }

    /// <summary>
    /// Same entries as DerivedToPointerTypeForFCCallee. Real, Byte and BuildInFunction go to
    /// RulesForFCToFC, and Int, DInt, Bool, Word and Char go to RulesForFCToFB.
    /// </summary>
    internal class DerivedToAnyTypeForFCCallee : RulesDataTypeMap
    {
        public DerivedToAnyTypeForFCCallee()
        {
            RulesMapDictionary.Add(TypeClass.Real, new RulesForFCToFC());
            RulesMapDictionary.Add(TypeClass.Byte, new RulesForFCToFC());


            RulesMapForSclTypesDictionary.Add(SclTypes.BuildInFunction, new RulesForFCToFC());


            RulesMapDictionary.Add(TypeClass.Int, new RulesForFCToFB());

            RulesMapDictionary.Add(TypeClass.DInt, new RulesForFCToFB());
            RulesMapDictionary.Add(TypeClass.Bool, new RulesForFCToFB());
            RulesMapDictionary.Add(TypeClass.Word, new RulesForFCToFB());
            RulesMapDictionary.Add(TypeClass.Char, new RulesForFCToFB());
        }
    }
}
