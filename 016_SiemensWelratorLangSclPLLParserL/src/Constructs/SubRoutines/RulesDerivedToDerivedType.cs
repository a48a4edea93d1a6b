/*
 * Builds a three-level rule tree. The top map sends TypeClass.Real and DB_Dyn to an FC-callee map
 * and Int to an FB-callee map. Each callee map picks one of four section maps per TypeClass key or
 * for SclTypes.BuildInFunction. Each section map keys Section.Input, InOut and Output to a new
 * RulesInput, RulesInOut and RulesOutput. One RulesDerivedToDerivedType therefore holds 3 callee
 * maps, 3 × 8 = 24 section maps and 24 × 3 = 72 section rule objects.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.Lang.Model.Idents;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class RulesDerivedToDerivedType : RulesDataTypeMap
    {
        public RulesDerivedToDerivedType()
        {
            // Real and DB_Dyn both lead to an FC-callee map while Int leads to the FB-callee map;
            // each key still gets its own instance.
            RulesMapDictionary.Add(TypeClass.Real, new DerivedToDerivedTypeForFCCallee());
            RulesMapDictionary.Add(TypeClass.Int, new DerivedToDerivedTypeForFBCallee());
            RulesMapDictionary.Add(TypeClass.DB_Dyn, new DerivedToDerivedTypeForFCCallee());
        }
    }

    /// <summary>
    /// In this map Real, Byte, DInt and BuildInFunction resolve to RulesForFBToFC, while Int, Bool,
    /// Word and Char resolve to RulesForFBToFB.
    /// </summary>
    internal class DerivedToDerivedTypeForFBCallee : RulesDataTypeMap
    {
        public DerivedToDerivedTypeForFBCallee()
        {
            RulesMapDictionary.Add(TypeClass.Real, new RulesForFBToFC());
            RulesMapDictionary.Add(TypeClass.Byte, new RulesForFBToFC());


            RulesMapForSclTypesDictionary.Add(SclTypes.BuildInFunction, new RulesForFBToFC());


            RulesMapDictionary.Add(TypeClass.Int, new RulesForFBToFB());

            // DInt is grouped here with Real and Byte, whereas the FC-callee map below puts DInt
            // with Int, Bool, Word and Char.
            RulesMapDictionary.Add(TypeClass.DInt, new RulesForFBToFC());
            RulesMapDictionary.Add(TypeClass.Bool, new RulesForFBToFB());
            RulesMapDictionary.Add(TypeClass.Word, new RulesForFBToFB());
            RulesMapDictionary.Add(TypeClass.Char, new RulesForFBToFB());
        }
    }

    /// <summary>
    /// Real, Byte and BuildInFunction resolve to RulesForFCToFC; Int, DInt, Bool, Word and Char
    /// resolve to RulesForFCToFB. For example, Int → Bool → Section.Output reaches
    /// DerivedToDerivedTypeForFBCallee, then RulesForFBToFB, then RulesOutput.
    /// </summary>
    internal class DerivedToDerivedTypeForFCCallee : RulesDataTypeMap
    {
        public DerivedToDerivedTypeForFCCallee()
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
    /// The four RulesFor…To… classes fill identical Input, InOut and Output entries and differ only
    /// by type. A change meant for all four must be made in each of them.
    /// </summary>
    internal class RulesForFCToFC : RulesSectionTypeMap
    {
        public RulesForFCToFC()
        {
            RulesMapDictionary.Add(Section.Input, new RulesInput());
            RulesMapDictionary.Add(Section.InOut, new RulesInOut());
            RulesMapDictionary.Add(Section.Output, new RulesOutput());
        }
    }

    internal class RulesForFCToFB : RulesSectionTypeMap
    {
        public RulesForFCToFB()
        {
            RulesMapDictionary.Add(Section.Input, new RulesInput());
            RulesMapDictionary.Add(Section.InOut, new RulesInOut());
            RulesMapDictionary.Add(Section.Output, new RulesOutput());
        }
    }

    internal class RulesForFBToFB : RulesSectionTypeMap
    {
        public RulesForFBToFB()
        {
            RulesMapDictionary.Add(Section.Input, new RulesInput());
            RulesMapDictionary.Add(Section.InOut, new RulesInOut());
            RulesMapDictionary.Add(Section.Output, new RulesOutput());
        }
    }

    internal class RulesForFBToFC : RulesSectionTypeMap
    {
        public RulesForFBToFC()
        {
            RulesMapDictionary.Add(Section.Input, new RulesInput());
            RulesMapDictionary.Add(Section.InOut, new RulesInOut());
            RulesMapDictionary.Add(Section.Output, new RulesOutput());
        }
    }
}
