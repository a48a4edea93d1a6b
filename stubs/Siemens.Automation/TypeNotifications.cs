// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame): notifications to the listeners of a model type (objects of that type created, deleted or changed, changed attributes with their old values) and the controller targets of a store.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Notification;

namespace Siemens.Automation.ObjectFrame.Notification
{
    public partial interface INotificationService
    {
        NotificationId SubscribeNotification(NotificationType type, ModelChangeTypes changes, TypeId typeId, object handler);
        void UnsubscribeNotification(NotificationId id, TypeId typeId);
    }
}

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInNotificationService
    {
        private readonly Dictionary<NotificationId, Tuple<TypeId, object, NotificationType>> m_TypeSubscriptions = new Dictionary<NotificationId, Tuple<TypeId, object, NotificationType>>();

        /// <summary>Listens to all objects of a model type.</summary>
        public NotificationId SubscribeNotification(NotificationType type, ModelChangeTypes changes, TypeId typeId, object handler)
        {
            var id = new NotificationId();
            m_TypeSubscriptions.Add(id, Tuple.Create(typeId, handler, type));
            return id;
        }

        public void UnsubscribeNotification(NotificationId id, TypeId typeId) { m_TypeSubscriptions.Remove(id); }

        public int TypeSubscriptionCount { get { return m_TypeSubscriptions.Count; } }

        /// <summary>Sends a change of an object to those who listen to its model type, with the old values of its changed attributes.</summary>
        public void SendToTypeListeners(NotificationType type, ModelChangeTypes changes, ICoreObject changed, IDictionary<string, object> oldValues)
        {
            TypeId typeId = ((StandInCoreObject)StandInProxy.TargetOf(changed)).GetTypeId();
            foreach (var subscription in m_TypeSubscriptions.Where(s => s.Value.Item3 == type && s.Value.Item1 == typeId).ToList())
            {
                var modelChanges = new StandInTypeModelChanges(subscription.Key, changed.Id, oldValues);
                ((Delegate)subscription.Value.Item2).DynamicInvoke(type, changes, StandInProxy.Create<IModelChanges>(modelChanges));
            }
        }
    }

    /// <summary>The changes one notification to a type's listeners carries: one object with its changed attributes and their old values.</summary>
    public sealed partial class StandInTypeModelChanges
    {
        private readonly NotificationId m_NotificationId;
        private readonly ObjectId m_Changed;
        private readonly IDictionary<string, object> m_OldValues;

        public StandInTypeModelChanges(NotificationId notificationId, ObjectId changed, IDictionary<string, object> oldValues)
        {
            m_NotificationId = notificationId;
            m_Changed = changed;
            m_OldValues = oldValues ?? new Dictionary<string, object>();
        }

        public IEnumerable<ObjectId> GetChangedObjects(NotificationId notificationId)
        {
            return notificationId == m_NotificationId ? new[] { m_Changed } : new ObjectId[0];
        }

        public IObjectChanges GetObjectChanges(object id)
        {
            var values = Equals(id, m_Changed) ? m_OldValues : new Dictionary<string, object>();
            return StandInProxy.Create<IObjectChanges>(new StandInTypeModelChanges(m_NotificationId, m_Changed, values));
        }

        public bool IsAttributesChanged { get { return m_OldValues.Count > 0; } }

        public IEnumerable<IAttributeChange> GetChangedAttributes()
        {
            return m_OldValues.Select(a => StandInProxy.Create<IAttributeChange>(new StandInAttributeChange { AttributeName = a.Key, OldValue = a.Value })).ToList();
        }
    }

    public sealed partial class StandInAttributeChange
    {
        public object OldValue { get; set; }

        public object GetOldValue() { return OldValue; }
    }

    public sealed partial class StandInCoreContext
    {
        /// <summary>The controller targets (PLCs) of the store.</summary>
        public IEnumerable<ICoreObject> EnumerateAllTargets()
        {
            return Objects.Where(o => !o.IsDeleted && StandInCoreObject.ControllerTargetTypeIds.Contains(o.GetTypeId().Value)).Select(o => o.Proxy).ToList();
        }
    }
}
