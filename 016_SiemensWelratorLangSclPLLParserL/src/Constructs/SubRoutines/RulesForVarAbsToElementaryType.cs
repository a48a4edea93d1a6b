using Siemens.Welrator.Lang.Model.Idents;
using static Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.SclTypes;
using static Siemens.Welrator.Lang.API.TypeSystem.TypeClass;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Provides rules for checking the VarAbs (location for var_call)
    /// of an array element to an ElementaryType.
    /// </summary>
    /// <remarks>
    /// Checks see 9.4.2.4 in Part3 of ARMS language definition
    /// </remarks>
    internal class VarAbsToElementaryType : RulesDataTypeMap
    {
        /// <summary>
        /// Keyed by callee kind only. Fc, Fb and Ssfc all share one rule set, so the callee kind
        /// does not change the result here.
        /// </summary>
        public VarAbsToElementaryType()
        {
            RulesMapDictionary.Add(Fc, new VarAbsToElementaryTypeForCallee());
            RulesMapDictionary.Add(Fb, new VarAbsToElementaryTypeForCallee());
            RulesMapDictionary.Add(Ssfc, new VarAbsToElementaryTypeForCallee());
        }
	}

	/// <summary>
	/// Leaf with no entries.
	/// </summary>
	internal class RuleVarAbsToElementaryType 
    {
        public RuleVarAbsToElementaryType()	{ }
	}
}
