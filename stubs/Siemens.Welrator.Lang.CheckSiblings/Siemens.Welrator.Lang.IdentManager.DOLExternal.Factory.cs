// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOLExternal.Factory): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager.DOLExternal.Factory
{
    public partial class SymbolInformationUtilities
    {
        public SymbolInformationUtilities(global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager identManager) { }
        public void RecountSymbolInformationOnBlock(bool arg0) { throw new System.NotImplementedException(); }
        public int CountSymoblInformationRequested() { throw new System.NotImplementedException(); }
        public int CountSymbolInformationPath() { throw new System.NotImplementedException(); }
    }

}
