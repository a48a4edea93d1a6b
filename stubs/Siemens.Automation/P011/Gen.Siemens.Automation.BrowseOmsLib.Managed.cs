// Stand-in (generated from the callers in part 011): Siemens.Automation.BrowseOmsLib.Managed, only the members part 011 uses.
namespace Siemens.Automation.BrowseOmsLib.Managed
{
    public partial interface IClientSessionContainer
    {
        void DestroySession(ref global::Siemens.Automation.OMSPlus.Managed.ClientSession omsClientSession);
    }
    public partial class Root : global::Siemens.Automation.OMSPlus.Managed.Object
    {
        public virtual global::Siemens.Automation.BrowseOmsLib.Managed.IClientSessionContainer ClientSessionContainer { get; set; }
        public virtual global::Siemens.Automation.BrowseOmsLib.Managed.StartClientResult StartClient() { return default; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error GetObjectFromID(uint arg0, ref global::Siemens.Automation.OMSPlus.Managed.Object omsObjectModel) { return default; }
    }
    public partial class StartClientResult
    {
        public virtual bool Failed { get; set; }
    }
}
