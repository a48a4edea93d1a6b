// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOLInternal.Consistency): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.IdentManager.DOLInternal.Consistency
{
    public partial class CheckRepairStructuredTagAccess
    {
        public CheckRepairStructuredTagAccess(global::System.Collections.Generic.IDictionary<int, global::Siemens.Welrator.Lang.IdentManager.DOL.Administration.Interfaces.IdentCheckResult> indexedCheckResult, global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager identManager, object consistencyLogger) { }
        public bool Check(bool arg0) { throw new System.NotImplementedException(); }
        public bool Repair() { throw new System.NotImplementedException(); }
    }

}
