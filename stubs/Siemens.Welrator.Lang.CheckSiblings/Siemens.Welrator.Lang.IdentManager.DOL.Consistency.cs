// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOL.Consistency): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager.DOL.Consistency
{
    public partial class CheckConsistencyHelper
    {
        /// <summary>Finds the entries of an object's symbolic dictionary (kept by its ident manager: each declared member's ident
        /// under its name) that share a key; an object without an ident manager has no dictionary and so none.</summary>
        public bool CheckSymbolicDictionary(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject, global::Siemens.Welrator.Lang.Model.DemBlocks.OperandScope tmpScope, out global::System.Collections.Generic.List<global::Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.IIdent[]> nonUniqueDictEntries, out global::System.Collections.Generic.List<global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Model.Operand.ISymbolicDictionaryKey> keyList)
        {
            nonUniqueDictEntries = new global::System.Collections.Generic.List<global::Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.IIdent[]>();
            keyList = new global::System.Collections.Generic.List<global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Model.Operand.ISymbolicDictionaryKey>();
            var identManager = global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Utilities.IdentManagerUtilities.GetIdentManagerFor(coreObject) as global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IdentManager;
            if (identManager == null) return true;
            foreach (var entry in global::System.Linq.Enumerable.GroupBy(global::System.Linq.Enumerable.OfType<global::Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.StandInIdent>(identManager.Idents), i => i.Name))
            {
                var idents = global::System.Linq.Enumerable.ToArray<global::Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.IIdent>(global::System.Linq.Enumerable.Where(entry, i => i.SourceIdent == null));
                if (idents.Length < 2) continue;
                nonUniqueDictEntries.Add(idents);
                keyList.Add(new global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Model.Operand.SymbolicDictionaryKey(entry.Key));
            }
            return nonUniqueDictEntries.Count == 0;
        }
    }

}
