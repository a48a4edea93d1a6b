// Stand-in: Siemens.Automation.BrowseOmsLib.Managed, only the members part 011 uses.
namespace Siemens.Automation.BrowseOmsLib.Managed
{
    public partial interface IClientSessionContainer
    {
        void DestroySession(ref global::Siemens.Automation.OMSPlus.Managed.ClientSession omsClientSession);
    }
    /// <summary>The client side of the object model: started, it holds the object model (by its id) and the sessions it made.</summary>
    public partial class Root : global::Siemens.Automation.OMSPlus.Managed.Object
    {
        private const uint ObjectModelRid = 0x2710;
        private bool m_Started;
        public virtual global::Siemens.Automation.BrowseOmsLib.Managed.IClientSessionContainer ClientSessionContainer { get; set; } = new Sessions();
        public virtual global::Siemens.Automation.BrowseOmsLib.Managed.StartClientResult StartClient() { m_Started = true; return new StartClientResult(); }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error GetObjectFromID(uint arg0, ref global::Siemens.Automation.OMSPlus.Managed.Object omsObjectModel)
        {
            if (!m_Started || arg0 != ObjectModelRid) return global::Siemens.Automation.OMSPlus.Managed.StandInPlcSession.Result("OMS_NOT_FOUND");
            omsObjectModel = new global::Siemens.Automation.OMSPlus.Managed.Object();
            return global::Siemens.Automation.OMSPlus.Managed.StandInPlcSession.Result(null);
        }

        /// <summary>Destroying a session ends it.</summary>
        private sealed class Sessions : IClientSessionContainer
        {
            public void DestroySession(ref global::Siemens.Automation.OMSPlus.Managed.ClientSession omsClientSession) { omsClientSession = null; }
        }
    }
    public partial class StartClientResult
    {
        public virtual bool Failed { get; set; }
    }
}
