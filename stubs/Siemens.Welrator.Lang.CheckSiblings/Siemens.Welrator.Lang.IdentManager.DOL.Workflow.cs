// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOL.Workflow): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager.DOL.Workflow
{
    public partial class IndexAccessKindCUC
    {
        public IndexAccessKindCUC(global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager identManager, object consistencyLogger) { }
        // The stand-in ident manager holds no index accesses, whose access kind this checks: nothing to check or repair.
        public bool CheckAndRepair(bool repair) { return true; }
    }

}
