// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame): the model change notifications of an open project's store.
namespace Siemens.Automation.ObjectFrame
{
    public partial class StandInCorePersistence : System.IServiceProvider
    {
        private readonly Private.StandInNotificationService m_Notifications = new Private.StandInNotificationService();

        /// <summary>The store's services: its model change notifications.</summary>
        public object GetService(System.Type serviceType)
        {
            return serviceType == typeof(Notification.INotificationService) ? Private.StandInProxy.Create<Notification.INotificationService>(m_Notifications) : null;
        }
    }
}
