// Stand-in (generated from the callers in part 011): Siemens.Automation.BrowseOmsLib.Managed, only the members part 011 uses.
namespace Siemens.Automation.BrowseOmsLib.Managed
{
    public partial class Root : global::Siemens.Automation.OMSPlus.Managed.Object
    {
        public virtual object ClientSessionContainer { get; set; }
        public virtual object StartClient() { return default; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error GetObjectFromID(uint arg0, ref global::Siemens.Automation.OMSPlus.Managed.Object omsObjectModel) { return default; }
    }
}
