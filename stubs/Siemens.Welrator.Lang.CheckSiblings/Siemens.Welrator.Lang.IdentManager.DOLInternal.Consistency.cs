// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOLInternal.Consistency): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager.DOLInternal.Consistency
{
    public partial class CheckRepairStructuredTagAccess
    {
        public CheckRepairStructuredTagAccess(global::System.Collections.Generic.IDictionary<int, global::Siemens.Welrator.Lang.IdentManager.DOL.Administration.Interfaces.IdentCheckResult> indexedCheckResult, global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager identManager, object consistencyLogger) { }
        // The stand-in ident manager holds no structured tag accesses: nothing to check or repair.
        public bool Check(bool arg0) { return true; }
        public bool Repair() { return true; }
    }

}
