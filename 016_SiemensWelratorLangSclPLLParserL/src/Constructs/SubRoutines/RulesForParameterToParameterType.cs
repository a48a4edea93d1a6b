/*
 * Builds a fixed rule tree for matching one parameter type against another, filled entirely in
 * constructors. The root is keyed by TypeClass, with BuildInFunction and VariantRef in the
 * separate SclTypes map. Some types end in empty leaves, and Instance leads to a node keyed by
 * Input, InOut and Output. Number, pointer, any-pointer, remote and variant types lead to a node
 * keyed by callee kind, then to eight keys ending in RulesForFB or RulesForFC rule objects. Each
 * branch class repeats the same eight-key layout in its own copy, so an edit must be made in every
 * copy that should change.
 */
using Siemens.Welrator.Lang.Model.Idents;
using static Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.SclTypes;
using static Siemens.Welrator.Lang.API.TypeSystem.TypeClass;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Provides rules for the mapping of a ParameterType to a ParameterType
    /// </summary>
    /// <remarks>
    /// See Part3:  10.9 Sections: see 10.9.1 Section 16.
    /// </remarks>
    internal class RulesParameterToParameterType : RulesDataTypeMap
    {
        /// <summary>
        /// Construction is eager and shares nothing. Each of the nine number-type entries builds
        /// three callee nodes of eight rules each, which is 24 rule objects apiece or 216 in total.
        /// The twelve variant entries add another 288.
        /// </summary>
        public RulesParameterToParameterType()
		{

			RulesMapDictionary.Add(Bool, new ParameterToNumberType());
			RulesMapDictionary.Add(Byte, new ParameterToNumberType());
			RulesMapDictionary.Add(Fb, new ParameterToNumberType());
			RulesMapDictionary.Add(EnableFC, new ParameterToNumberType());
			RulesMapDictionary.Add(Fc, new ParameterToNumberType());
			RulesMapDictionary.Add(Sfc, new ParameterToNumberType());
			// NetFC and SCLFunctionE go to the empty ParameterToFBTRefType leaf, not to the
			// callee-keyed number node used by the neighbouring function kinds.
			// SCLFunctionCompound stays with the number node.
			RulesMapDictionary.Add(NetFC, new ParameterToFBTRefType());
			RulesMapDictionary.Add(SCLFunctionE, new ParameterToFBTRefType());
			RulesMapDictionary.Add(SCLFunctionCompound, new ParameterToNumberType());
			RulesMapDictionary.Add(S5Time, new ParameterToNumberType());


			// for internal use
			RulesMapForSclTypesDictionary.Add(BuildInFunction, new ParameterToNumberType());

			// DB_ANY has its own empty leaf here, while the elementary rules place it in the
			// number group.
			RulesMapDictionary.Add(DB_ANY, new ParameterToDB_ANYType());
            // Pointer and AnyPointer get different node classes here. Both still split by Fc, Fb
            // and Ssfc into the same eight-key callee branches.
            RulesMapDictionary.Add(Pointer, new ParameterToPointerType());
            RulesMapDictionary.Add(AnyPointer, new ParameterToAnyType());
            // VarRef leads to the remote node, whose fourth key, SCLFunctionCompound, adds a path
            // that the pointer, any and number nodes do not have.
            RulesMapDictionary.Add(VarRef, new ParameterToRemoteType());
            // Variant and ten other TypeClass keys, plus VariantRef in the SclTypes map, share a
            // callee-keyed node. The elementary rules instead give these types a node keyed by
            // section.
            RulesMapDictionary.Add(Variant, new ParameterToVariantType());
            RulesMapDictionary.Add(UDInt, new ParameterToVariantType());
            RulesMapDictionary.Add(Dt, new ParameterToVariantType());
            RulesMapDictionary.Add(SInt, new ParameterToVariantType());
            RulesMapDictionary.Add(UsInt, new ParameterToVariantType());
            RulesMapDictionary.Add(Lint, new ParameterToVariantType());
            RulesMapDictionary.Add(ULint, new ParameterToVariantType());
            RulesMapDictionary.Add(UInt, new ParameterToVariantType());
            RulesMapDictionary.Add(LReal, new ParameterToVariantType());
            RulesMapDictionary.Add(Ldt, new ParameterToVariantType());
            RulesMapDictionary.Add(LTime, new ParameterToVariantType());
			RulesMapForSclTypesDictionary.Add(VariantRef, new ParameterToVariantType());

			// The fully qualified name pins this key to TypeClass.Array regardless of the static
			// imports.
			RulesMapDictionary.Add(Siemens.Welrator.Lang.API.TypeSystem.TypeClass.Array, new ParameterToParameterType());
            // Instance leads to a section-keyed node here, whereas the elementary rules give it an
            // empty leaf.
            RulesMapDictionary.Add(Instance, new ParameterToInstanceType());
        }
	}

	internal class ParameterToFBTRefType
    {
        public ParameterToFBTRefType() { }
	}



	/// <summary>
	/// Only Input, InOut and Output are added, so other Section values have no entry.
	/// </summary>
	internal class ParameterToInstanceType : RulesSectionTypeMap
    {

        public ParameterToInstanceType()
            {
                RulesMapDictionary.Add(Section.Input, new RulesInput());
                RulesMapDictionary.Add(Section.InOut, new RulesInOut());
                RulesMapDictionary.Add(Section.Output, new RulesOutput());
            }
	}


	/// <summary>
	/// Fc and Ssfc share the FC-callee branch and Fb takes the FB-callee branch. Each entry builds
	/// its own subtree.
	/// </summary>
	internal class ParameterToVariantType : RulesDataTypeMap
    {
        public ParameterToVariantType()

        {
            RulesMapDictionary.Add(Fc, new ParameterToVariantTypeForFCCallee());
            RulesMapDictionary.Add(Fb, new ParameterToVariantTypeForFBCallee());
            RulesMapDictionary.Add(Ssfc, new ParameterToVariantTypeForFCCallee());
        }
	}

	/// <summary>
	/// Fc, Sfc, BuildInFunction and EnableFC end in RulesForFBToFC. Fb, NetFC, SCLFunctionE and
	/// SCLFunctionCompound end in RulesForFBToFB.
	/// </summary>
	internal class ParameterToVariantTypeForFBCallee : RulesDataTypeMap
    {
        public ParameterToVariantTypeForFBCallee()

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
	/// Only Fc, Sfc and BuildInFunction end in RulesForFCToFC. EnableFC, NetFC and both SCLFunction
	/// keys join Fb in RulesForFCToFB.
	/// </summary>
	internal class ParameterToVariantTypeForFCCallee : RulesDataTypeMap
    {
        public ParameterToVariantTypeForFCCallee()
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
 
	/// <summary>
	/// Four keys instead of three: besides Fc, Ssfc and Fb, SCLFunctionCompound also leads to an
	/// FB-callee branch. So it has two routes to a ParameterToRemoteTypeForFBCallee, each building
	/// its own instance.
	/// </summary>
	internal class ParameterToRemoteType : RulesDataTypeMap
    {
        public ParameterToRemoteType()
        {
            RulesMapDictionary.Add(Fc, new ParameterToRemoteTypeForFCCallee());
            RulesMapDictionary.Add(Ssfc, new ParameterToRemoteTypeForFCCallee());
            RulesMapDictionary.Add(Fb, new ParameterToRemoteTypeForFBCallee());

            RulesMapDictionary.Add(SCLFunctionCompound, new ParameterToRemoteTypeForFBCallee());
        }
	}

	/// <summary>
	/// Same split as the other FB-callee branches: the three FC-like keys plus EnableFC give
	/// RulesForFBToFC, and the rest give RulesForFBToFB.
	/// </summary>
	internal class ParameterToRemoteTypeForFBCallee : RulesDataTypeMap
    {
        public ParameterToRemoteTypeForFBCallee()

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
	/// Same split as the other FC-callee branches: Fc, Sfc and BuildInFunction give RulesForFCToFC,
	/// and every other key gives RulesForFCToFB.
	/// </summary>
	internal class ParameterToRemoteTypeForFCCallee : RulesDataTypeMap
    {
        public ParameterToRemoteTypeForFCCallee()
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

	/// <summary>
	/// Callee-level node for Pointer. It has the same three keys as the any-pointer node, but its
	/// branch classes are separate.
	/// </summary>
	internal class ParameterToPointerType : RulesDataTypeMap
    {
        public ParameterToPointerType()

        {
            RulesMapDictionary.Add(Fc, new ParameterToPointerTypeForFCCallee());
            RulesMapDictionary.Add(Fb, new ParameterToPointerTypeForFBCallee());
            RulesMapDictionary.Add(Ssfc, new ParameterToPointerTypeForFCCallee());
        }
	}

	/// <summary>
	/// EnableFC ends in RulesForFBToFC together with Fc, Sfc and BuildInFunction. NetFC and the two
	/// SCLFunction keys end in RulesForFBToFB with Fb.
	/// </summary>
	internal class ParameterToPointerTypeForFBCallee : RulesDataTypeMap
    {
        public ParameterToPointerTypeForFBCallee()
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
	/// The FC side sends EnableFC, NetFC and both SCLFunction keys to RulesForFCToFB, keeping
	/// RulesForFCToFC for Fc, Sfc and BuildInFunction.
	/// </summary>
	internal class ParameterToPointerTypeForFCCallee : RulesDataTypeMap
    {
        public ParameterToPointerTypeForFCCallee()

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

	/// <summary>
	/// Callee-level node for AnyPointer. Fc and Ssfc go to the FC branch and Fb to the FB branch.
	/// </summary>
	internal class ParameterToAnyType : RulesDataTypeMap
    {
        public ParameterToAnyType()
        {
            RulesMapDictionary.Add(Fc, new ParameterToAnyTypeForFCCallee());
            RulesMapDictionary.Add(Fb, new ParameterToAnyTypeForFBCallee());
            RulesMapDictionary.Add(Ssfc, new ParameterToAnyTypeForFCCallee());
        }
	}

	/// <summary>
	/// Four keys end in RulesForFBToFC (Fc, Sfc, BuildInFunction, EnableFC) and four in
	/// RulesForFBToFB.
	/// </summary>
	internal class ParameterToAnyTypeForFBCallee : RulesDataTypeMap
    {
        public ParameterToAnyTypeForFBCallee()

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
	/// Three keys end in RulesForFCToFC (Fc, Sfc, BuildInFunction) and five in RulesForFCToFB.
	/// </summary>
	internal class ParameterToAnyTypeForFCCallee : RulesDataTypeMap
    {
        public ParameterToAnyTypeForFCCallee()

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

	/// <summary>
	/// Shared by the nine number-type keys. Each use builds three subtrees of its own, 24 rule
	/// objects in all.
	/// </summary>
	internal class ParameterToNumberType : RulesDataTypeMap
    {
        public ParameterToNumberType()
        {
            RulesMapDictionary.Add(Fc, new ParameterToNumberTypeForFCCallee());
            RulesMapDictionary.Add(Fb, new ParameterToNumberTypeForFBCallee());
            RulesMapDictionary.Add(Ssfc, new ParameterToNumberTypeForFCCallee());
        }
	}

    /// <summary>
    /// Same eight keys and outcomes as every other FB-callee branch in this tree.
    /// </summary>
    internal class ParameterToNumberTypeForFBCallee : RulesDataTypeMap
    {
        public ParameterToNumberTypeForFBCallee()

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
    /// Same eight keys and outcomes as every other FC-callee branch in this tree.
    /// </summary>
    internal class ParameterToNumberTypeForFCCallee : RulesDataTypeMap
    {
        public ParameterToNumberTypeForFCCallee()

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

	/// <summary>
	/// Empty leaf reached only through TypeClass.Array; it holds no map.
	/// </summary>
	internal class ParameterToParameterType
    {
        public ParameterToParameterType()
        {

		}
	}

	/// <summary>
	/// Empty leaf reached only through DB_ANY.
	/// </summary>
	internal class ParameterToDB_ANYType
    {
		public ParameterToDB_ANYType() { }
	}
}
