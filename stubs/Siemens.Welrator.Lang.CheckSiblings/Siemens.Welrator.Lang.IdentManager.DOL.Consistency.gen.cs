// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOL.Consistency): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.IdentManager.DOL.Consistency
{
    public partial class CheckConsistencyHelper
    {
        public bool CheckSymbolicDictionary(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject, global::Siemens.Welrator.Lang.Model.DemBlocks.OperandScope tmpScope, out global::System.Collections.Generic.List<global::Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.IIdent[]> nonUniqueDictEntries, out global::System.Collections.Generic.List<global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Model.Operand.ISymbolicDictionaryKey> keyList) { throw new System.NotImplementedException(); }
    }

}
