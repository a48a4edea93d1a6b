// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.Notification): only the members the parts call.
namespace Siemens.Automation.ObjectFrame.Notification
{
    public partial interface IAttributeChange
    {
        string AttributeName { get; }
        bool GetOldValue();
    }

    public partial interface IModelChanges
    {
        global::Siemens.Automation.ObjectFrame.Notification.IObjectChanges GetObjectChanges(object id);
        global::System.Collections.Generic.IEnumerable<global::Siemens.Automation.ObjectFrame.ObjectId> GetChangedObjects(global::Siemens.Automation.ObjectFrame.Notification.NotificationId notificationId);
    }

    public partial interface INotificationService
    {
        global::Siemens.Automation.ObjectFrame.Notification.NotificationId SubscribeNotification(global::Siemens.Automation.ObjectFrame.Notification.NotificationType updateBl, global::Siemens.Automation.ObjectFrame.Notification.ModelChangeTypes all, global::Siemens.Automation.ObjectFrame.ICoreObject coreObject, object profileChangedNotification);
        void UnsubscribeNotification(global::Siemens.Automation.ObjectFrame.Notification.NotificationId notificationIdUpdateBL);
    }

    public partial interface IObjectChanges
    {
        System.Collections.Generic.IEnumerable<global::Siemens.Automation.ObjectFrame.Notification.IAttributeChange> GetChangedAttributes();
        bool IsDeleted { get; set; }
        bool IsAttributesChanged { get; set; }
    }

    public partial class NotificationId
    {
        public static global::Siemens.Automation.ObjectFrame.Notification.NotificationId InvalidId { get; set; }
    }

}
