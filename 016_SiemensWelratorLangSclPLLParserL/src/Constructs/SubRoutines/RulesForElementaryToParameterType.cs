/*
 * Builds a fixed tree of rule maps for matching an elementary type against a parameter type, all
 * at construction time. The top map is keyed by TypeClass, and BuildInFunction goes in the
 * separate SclTypes map. Its values are of three kinds: empty leaf objects, a node keyed by
 * parameter section, or (for Pointer and AnyPointer) a node keyed by Fc, Fb or Ssfc. Each of those
 * callee nodes holds eight keys that end in RulesForFBToFC, RulesForFBToFB, RulesForFCToFC or
 * RulesForFCToFB objects. Every entry is a new instance, so no two keys share a node.
 */
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using static Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.SclTypes;
using static Siemens.Welrator.Lang.API.TypeSystem.TypeClass;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{

    /// <summary>
    /// Provides rules for mapping of an ElementaryType to a ParameterType.
    /// </summary>
    /// <remarks>
    /// See 10.8 of Part3 DataTypes
    /// </remarks>
    internal class RulesElementaryToParameterType : RulesDataTypeMap
    {
        /// <summary>
        /// Twelve keys lead to the ElementaryToNumberType leaf: eleven in the TypeClass map and
        /// BuildInFunction in the SclTypes map. Instance and Array get their own empty leaves, and
        /// the rest go to the pointer or section-keyed branches. Each Add builds its own node, so
        /// changing the rule for one key leaves the others untouched.
        /// </summary>
        public RulesElementaryToParameterType()
		{

			// The qualification pins this key to TypeClass instead of leaving it to the two static
			// imports.
			RulesMapDictionary.Add(TypeClass.Bool, new ElementaryToNumberType());
			RulesMapDictionary.Add(Byte, new ElementaryToNumberType());
			RulesMapDictionary.Add(Fb, new ElementaryToNumberType());
			RulesMapDictionary.Add(EnableFC, new ElementaryToNumberType());
			RulesMapDictionary.Add(Fc, new ElementaryToNumberType());
			RulesMapDictionary.Add(Sfc, new ElementaryToNumberType());
			RulesMapDictionary.Add(NetFC, new ElementaryToNumberType());
			RulesMapDictionary.Add(SCLFunctionE, new ElementaryToNumberType());
			RulesMapDictionary.Add(SCLFunctionCompound, new ElementaryToNumberType());
			RulesMapDictionary.Add(S5Time, new ElementaryToNumberType());
			// for internal types
			RulesMapForSclTypesDictionary.Add(BuildInFunction, new ElementaryToNumberType());
			RulesMapDictionary.Add(DB_ANY, new ElementaryToNumberType());

			RulesMapDictionary.Add(Instance, new ElementaryToInstanceType());
            // Pointer and AnyPointer both get an ElementaryToAnyPointerType, so the two keys lead
            // to identically built but separate subtrees.
            RulesMapDictionary.Add(Pointer, new ElementaryToAnyPointerType());
            RulesMapDictionary.Add(AnyPointer, new ElementaryToAnyPointerType());
            RulesMapDictionary.Add(VarRef, new ElementaryToRemoteType());
            // Variant and ten further keys share the section-keyed ElementaryToVariantType. For
            // these keys the next level is Input, InOut or Output, not a callee kind.
            RulesMapDictionary.Add(Variant, new ElementaryToVariantType());
            RulesMapDictionary.Add(UDInt, new ElementaryToVariantType());
            RulesMapDictionary.Add(SInt, new ElementaryToVariantType());
            RulesMapDictionary.Add(Lint, new ElementaryToVariantType());
            RulesMapDictionary.Add(UsInt, new ElementaryToVariantType());
            RulesMapDictionary.Add(ULint, new ElementaryToVariantType());
            RulesMapDictionary.Add(UInt, new ElementaryToVariantType());
            RulesMapDictionary.Add(Dt, new ElementaryToVariantType());
            RulesMapDictionary.Add(LReal, new ElementaryToVariantType());
            RulesMapDictionary.Add(Ldt, new ElementaryToVariantType());
            RulesMapDictionary.Add(LTime, new ElementaryToVariantType());
            RulesMapDictionary.Add(TypeClass.Array, new ElementaryToParameterType());
        }
	}

	/// <summary>
	/// Empty leaf with no map of its own, so it is a terminal node of the tree. The number, remote
	/// and parameter classes below are empty leaves in the same way.
	/// </summary>
	internal class ElementaryToInstanceType
	{
		internal ElementaryToInstanceType() { }
	}

	internal class ElementaryToNumberType
    {
		internal ElementaryToNumberType() { }
	}

	internal class ElementaryToRemoteType
    {
		internal ElementaryToRemoteType() { }
	}

	internal class ElementaryToParameterType 
    {
		public ElementaryToParameterType() { }
	}



	/// <summary>
	/// Only Input, InOut and Output are added, so any other Section value has no entry at this
	/// node.
	/// </summary>
	internal class ElementaryToVariantType : RulesSectionTypeMap
    {
		internal ElementaryToVariantType() {
            RulesMapDictionary.Add(Section.Input, new RulesInput());
            RulesMapDictionary.Add(Section.InOut, new RulesInOut());
            RulesMapDictionary.Add(Section.Output, new RulesOutput());
        }
	}


	/// <summary>
	/// Fc and Ssfc both lead to the FC-callee branch and Fb to the FB-callee branch. No other key
	/// exists at this level.
	/// </summary>
	internal class ElementaryToAnyPointerType : RulesDataTypeMap
    {

        public ElementaryToAnyPointerType()
        {
            RulesMapDictionary.Add(Fc, new ElementaryToAnyPointerTypeForFCCallee()); 
            RulesMapDictionary.Add(Fb, new ElementaryToAnyPointerTypeForFBCallee());
            RulesMapDictionary.Add(Ssfc, new ElementaryToAnyPointerTypeForFCCallee());
        }
	}

	/// <summary>
	/// Fc, Sfc, BuildInFunction and EnableFC end in RulesForFBToFC. Fb, NetFC, SCLFunctionE and
	/// SCLFunctionCompound end in RulesForFBToFB.
	/// </summary>
	internal class ElementaryToAnyPointerTypeForFBCallee : RulesDataTypeMap
    {
        public ElementaryToAnyPointerTypeForFBCallee()
        {

            RulesMapDictionary.Add(Fc, new RulesForFBToFC());
            RulesMapDictionary.Add(Sfc, new RulesForFBToFC());
            RulesMapForSclTypesDictionary.Add(BuildInFunction, new RulesForFBToFC());
            RulesMapDictionary.Add(Fb, new RulesForFBToFB());

            RulesMapDictionary.Add(EnableFC, new RulesForFBToFC());
            RulesMapDictionary.Add(NetFC, new RulesForFBToFB());
            RulesMapDictionary.Add(SCLFunctionE, new RulesForFBToFB());
            RulesMapDictionary.Add(SCLFunctionCompound, new RulesForFBToFB());
        }
	}

	/// <summary>
	/// Uses the same eight keys as the FB-callee branch, but only Fc, Sfc and BuildInFunction end
	/// in RulesForFCToFC. EnableFC, NetFC and both SCLFunction keys go with Fb to RulesForFCToFB,
	/// so EnableFC falls on the FB side here, unlike in the FB-callee branch.
	/// </summary>
	internal class ElementaryToAnyPointerTypeForFCCallee : RulesDataTypeMap
    {
        public ElementaryToAnyPointerTypeForFCCallee()

        {
            RulesMapDictionary.Add(Fc, new RulesForFCToFC());
            RulesMapDictionary.Add(Sfc, new RulesForFCToFC());
            RulesMapForSclTypesDictionary.Add(BuildInFunction, new RulesForFCToFC());
            RulesMapDictionary.Add(Fb, new RulesForFCToFB());

            RulesMapDictionary.Add(EnableFC, new RulesForFCToFB());
            RulesMapDictionary.Add(NetFC, new RulesForFCToFB());
            RulesMapDictionary.Add(SCLFunctionE, new RulesForFCToFB());
            RulesMapDictionary.Add(SCLFunctionCompound, new RulesForFCToFB());

        }
	}
}
