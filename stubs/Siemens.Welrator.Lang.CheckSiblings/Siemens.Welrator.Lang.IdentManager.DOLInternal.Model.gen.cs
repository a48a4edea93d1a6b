// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOLInternal.Model): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.IdentManager.DOLInternal.Model
{
    public partial class CheckRepairDepDbIdents
    {
        public CheckRepairDepDbIdents(global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow.IIdentManager identManager, object consistencyLogger) { }
        public bool Check(bool arg0) { throw new System.NotImplementedException(); }
        public bool Repair() { throw new System.NotImplementedException(); }
    }

}
