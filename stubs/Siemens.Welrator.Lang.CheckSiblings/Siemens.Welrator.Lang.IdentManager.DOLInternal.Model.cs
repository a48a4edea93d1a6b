// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOLInternal.Model): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager.DOLInternal.Model
{
    public partial class CheckRepairDepDbIdents
    {
        public CheckRepairDepDbIdents(global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager identManager, object consistencyLogger) { }
        // The stand-in ident manager holds declared members and their accesses, no idents of dependent data blocks: nothing to check or repair.
        public bool Check(bool arg0) { return true; }
        public bool Repair() { return true; }
    }

}
