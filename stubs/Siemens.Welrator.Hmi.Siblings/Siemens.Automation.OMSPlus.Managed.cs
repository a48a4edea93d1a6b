// Stand-in: Siemens.Automation.OMSPlus.Managed, only the members part 011 uses.
namespace Siemens.Automation.OMSPlus.Managed
{
    public partial interface IHmiScsBackupClientSession
    {
        void GetRunnigProjectRid(global::Siemens.Welrator.Hmi.Transfer.ScsFacade.IMessageHandler messageHandler, ref global::Siemens.Automation.OMSPlus.Managed.Rid rid);
    }
}
