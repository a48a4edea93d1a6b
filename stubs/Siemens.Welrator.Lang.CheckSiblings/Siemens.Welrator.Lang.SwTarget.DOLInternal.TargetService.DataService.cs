// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.SwTarget.DOLInternal.TargetService.DataService): only the members the parts call.
namespace Siemens.Welrator.Lang.SwTarget.DOLInternal.TargetService.DataService
{
    public partial interface IMDDServiceFactory
    {
        event System.EventHandler<global::Siemens.Automation.CommonServices.PLCExchangedEventArgs> PLCExchangedEvent;
    }

    public partial interface ISwTargetDataService
    {
        int SubscribeForTargetDataChanges(object arg0);
        void UnSubscribeForTargetDataChanges(int targetDataChangesSubscriptionCookie);
    }

    public partial interface ISwTargetId
    {
    }

    public partial class SwTargetData
    {
    }

}
