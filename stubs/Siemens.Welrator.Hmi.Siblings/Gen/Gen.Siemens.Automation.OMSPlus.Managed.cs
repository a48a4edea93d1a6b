// Stand-in (generated from the callers in part 011): Siemens.Automation.OMSPlus.Managed, only the members part 011 uses.
namespace Siemens.Automation.OMSPlus.Managed
{
    public partial class HmiScsBackupUAClientSession : global::Siemens.Automation.OMSPlus.Managed.IHmiScsBackupClientSession
    {
        public HmiScsBackupUAClientSession() { }
        public HmiScsBackupUAClientSession(global::Siemens.Welrator.Hmi.Transfer.ScsFacade.IOmsClientSession omsClientSession) { }
        public virtual void GetRunnigProjectRid(global::Siemens.Welrator.Hmi.Transfer.ScsFacade.IMessageHandler messageHandler, ref global::Siemens.Automation.OMSPlus.Managed.Rid rid) { }
    }
    public partial interface IHmiScsBackupClientSession
    {
        void GetRunnigProjectRid(global::Siemens.Welrator.Hmi.Transfer.ScsFacade.IMessageHandler messageHandler, ref global::Siemens.Automation.OMSPlus.Managed.Rid rid);
    }
}
