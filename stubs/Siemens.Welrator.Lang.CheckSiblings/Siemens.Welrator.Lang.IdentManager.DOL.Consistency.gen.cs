// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOL.Consistency): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.IdentManager.DOL.Consistency
{
    public partial class CheckConsistencyHelper
    {
        /// <summary>Finds the entries of an object's symbolic dictionary (kept by its ident manager) that share a key; an object
        /// without an ident manager has no dictionary and so none. The stand-in reads no ident manager's dictionary.</summary>
        public bool CheckSymbolicDictionary(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject, global::Siemens.Welrator.Lang.Model.DemBlocks.OperandScope tmpScope, out global::System.Collections.Generic.List<global::Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.IIdent[]> nonUniqueDictEntries, out global::System.Collections.Generic.List<global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Model.Operand.ISymbolicDictionaryKey> keyList)
        {
            nonUniqueDictEntries = new global::System.Collections.Generic.List<global::Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.IIdent[]>();
            keyList = new global::System.Collections.Generic.List<global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Model.Operand.ISymbolicDictionaryKey>();
            if (global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Utilities.IdentManagerUtilities.GetIdentManagerFor(coreObject) != null)
            {
                throw new global::System.NotSupportedException("The stand-in does not read the symbolic dictionary of an ident manager");
            }
            return true;
        }
    }

}
