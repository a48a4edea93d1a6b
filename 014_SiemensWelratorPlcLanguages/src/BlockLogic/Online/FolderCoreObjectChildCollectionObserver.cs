/*
 * Reports when the child collection of a folder object may have changed, with one observer per
 * core context. ForContext hands out the stored observer for a context. The first handler added to
 * ChildCollectionChanged subscribes two model notifications for the folder type, one for link
 * changes and one for object creation. Removing the last handler unsubscribes both. Each
 * notification handler resolves the affected object ids to folder objects and raises
 * ChildCollectionChanged once per folder it finds.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Siemens.Automation.DomainModel;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Automation.ObjectFrame.Notification;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

    /// <summary>
    /// Event data naming the folder object whose children changed.
    /// </summary>
    internal sealed class FolderCoreObjectChildCollectionChangedEventArgs : EventArgs
    {
        public ICoreObject ChangedFolderCoreObject { get; }

        public FolderCoreObjectChildCollectionChangedEventArgs(ICoreObject changedFolderCoreObject)
        {
            ChangedFolderCoreObject = changedFolderCoreObject;
        }
    }

    internal class FolderCoreObjectChildCollectionObserver : IFolderCoreObjectChildCollectionObserver
    {
        private readonly ICoreContext m_CoreContext;

        private readonly INotificationService m_NotificationService;

        /// <summary>
        /// Returns the observer already built for this context or creates and stores one, so all
        /// callers for the same context share one pair of subscriptions. Entries remain in the
        /// static dictionary; this class never removes them.
        /// </summary>
        public static IFolderCoreObjectChildCollectionObserver ForContext(ICoreContext coreContext)
        {
            IFolderCoreObjectChildCollectionObserver observer;
            if (m_ObserverCache.TryGetValue(coreContext, out observer))
            {
                return observer;
            }

            observer = new FolderCoreObjectChildCollectionObserver(coreContext);
            m_ObserverCache.Add(coreContext, observer);

            return observer;
        }

        /// <summary>
        /// Ids returned by SubscribeNotification; each handler passes its own id to
        /// GetChangedObjects to read only the changes of its subscription.
        /// </summary>
        private NotificationId m_LinkChangedRegistrationNotificationId = NotificationId.InvalidId;
        private NotificationId m_ObjectCreatedNotificationId = NotificationId.InvalidId;
        private FolderCoreObjectChildCollectionObserver(ICoreContext coreContext)
        {
            m_CoreContext = coreContext;
            m_NotificationService = m_CoreContext.GetNotificationService();
        }

        private event EventHandler<FolderCoreObjectChildCollectionChangedEventArgs> m_ChildCollectionChangedEventBackingField;

        public event EventHandler<FolderCoreObjectChildCollectionChangedEventArgs> ChildCollectionChanged
        {
            add
            {
                if (value == null)
                {
                    return;
                }

                // Checked before adding, so only the step from no handlers to one handler
                // subscribes; later handlers reuse the same subscriptions.
                bool eventsWereEmpty = m_ChildCollectionChangedEventBackingField == null;
                this.m_ChildCollectionChangedEventBackingField += value;

                // With no notification service the handler is stored but nothing is subscribed, so
                // these notification handlers never raise the event.
                if (eventsWereEmpty
                    &&  m_NotificationService != null)
                {
                    m_LinkChangedRegistrationNotificationId = this.m_NotificationService.SubscribeNotification(
                        NotificationType.Model,
                        ModelChangeTypes.Link,
                        TypeIDsToSubscribeTo,
                        LinkChangedNotificationHandler);

                    m_ObjectCreatedNotificationId = this.m_NotificationService.SubscribeNotification(
                        NotificationType.Model,
                        ModelChangeTypes.Creation,
                        TypeIDsToSubscribeTo,
                        ObjectCreatedNotificationHandler);
                }
            }

            remove
            {
                // Skipping removal when no handler is stored avoids unsubscribing ids that were
                // never subscribed.
                if (value == null 
                    || m_ChildCollectionChangedEventBackingField == null)
                {
                    return;
                }

                m_ChildCollectionChangedEventBackingField -= value;
                bool eventsAreEmpty = this.m_ChildCollectionChangedEventBackingField == null;

                // Only the removal of the last handler ends both subscriptions.
                if (eventsAreEmpty
                    && m_NotificationService != null)
                {
                    m_NotificationService.UnsubscribeNotification(this.m_LinkChangedRegistrationNotificationId);
                    m_NotificationService.UnsubscribeNotification(this.m_ObjectCreatedNotificationId);
                }
            }
        }

        private void LinkChangedNotificationHandler(
            NotificationType notificationType,
            ModelChangeTypes modelChangeTypes,
            IModelChanges modelChanges)
        {
            IEnumerable<ObjectId> changedObjectIds = modelChanges.GetChangedObjects(this.m_LinkChangedRegistrationNotificationId);
            foreach (var innerObjectId in changedObjectIds)
            {
                var objectChanges = modelChanges.GetObjectChanges(innerObjectId);
                if (objectChanges.IsLinksChanged)
                {
                    var changedLinks = objectChanges.GetChangedLinks();
                    // Only a change to the folder's aggregated-elements relation counts as a child
                    // collection change; other link changes are ignored.
                    bool isChangedContainedInLink = changedLinks.Where(a => (a.Relation.Id == FolderData.AggregatedElements.Id)).Any();

                    if (isChangedContainedInLink)
                    {
                        // Deleted objects are returned as well, so the event is also raised for a
                        // folder that is already deleted.
                        ICoreObject folderCoreObject = this.m_CoreContext.LookupInstance(innerObjectId, new LoadParams() { ReturnDeletedObjects = true });
                        if (folderCoreObject != null)
                        {
                            this.m_ChildCollectionChangedEventBackingField?.Invoke(
                                this,
                                new FolderCoreObjectChildCollectionChangedEventArgs(folderCoreObject));
                        }
                    }
                }
            }
        }

        private void ObjectCreatedNotificationHandler(
            NotificationType notificationType,
            ModelChangeTypes modelChangeTypes,
            IModelChanges modelChanges)
        {
            IEnumerable<ObjectId> changedObjectIds = modelChanges.GetChangedObjects(this.m_ObjectCreatedNotificationId);
            foreach (var innerObjectId in changedObjectIds)
            {
                // Unlike the link handler, deleted objects are not returned here, and a null
                // result raises no event.
                ICoreObject folderCoreObject = this.m_CoreContext.LookupInstance(innerObjectId);
                if ( folderCoreObject != null)
                {
                    this.m_ChildCollectionChangedEventBackingField?.Invoke(
                        this,
                        new FolderCoreObjectChildCollectionChangedEventArgs(folderCoreObject));
                }
            }
        }

        /// <summary>
        /// Builds a new one-element list holding the folder type on each access.
        /// </summary>
        private static IEnumerable<TypeId> TypeIDsToSubscribeTo { get { return new List<TypeId>() { FolderData.TypeId }; } }

        private static Dictionary<ICoreContext, IFolderCoreObjectChildCollectionObserver> m_ObserverCache = new Dictionary<ICoreContext, IFolderCoreObjectChildCollectionObserver>();
    }
}
