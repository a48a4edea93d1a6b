// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.BusinessLogic): only the members the parts call.
namespace Siemens.Automation.ObjectFrame.BusinessLogic
{
    public partial interface IBusinessLogicConnector
    {
        global::Siemens.Automation.ObjectFrame.BusinessLogic.IBusinessLogicObject GetBusinessLogic(string arg0);
    }

    public partial interface IBusinessLogicNotification
    {
        void OnModelChanged(global::Siemens.Automation.ObjectFrame.Notification.NotificationType notificationType, global::Siemens.Automation.ObjectFrame.Notification.ModelChangeTypes modelChangeTypes, global::Siemens.Automation.ObjectFrame.Notification.IModelChanges modelChanges);
    }

    public partial interface IBusinessLogicObject : System.IServiceProvider
    {
        global::Siemens.Automation.ObjectFrame.ICoreObject CoreObject { get; set; }
    }

    public partial interface IBusinessLogicObjectFactory
    {
        global::Siemens.Automation.ObjectFrame.BusinessLogic.IBusinessLogicObject CreateBusinessLogicObject(global::Siemens.Automation.ObjectFrame.ICoreObject acpRootCoreObject, int serviceCookie);
    }

    public partial interface ICoreHook
    {
    }

}
