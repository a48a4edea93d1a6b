using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Notification;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>
    /// Narrows the notification's model changes to one notification id and resolves ids through the
    /// core context.
    /// </summary>
    internal class InstructionProfileModelChanges:IInstructionProfileModelChanges
    {
        private readonly ICoreContext m_CoreContext;
        private readonly IModelChanges m_ModelChanges;
        private readonly NotificationId m_NotificationId;

        public InstructionProfileModelChanges(ICoreContext coreContext, IModelChanges modelChanges, NotificationId notificationId)
        {
            m_ModelChanges = modelChanges;
            m_CoreContext = coreContext;
            m_NotificationId = notificationId;
        }

        /// <summary>
        /// Gets all the changed object Ids from the notification model change
        /// </summary>
        public IEnumerable<ObjectId> GetChangedObjects()
        {
            // Only objects reported under the notification id given at construction are returned.
            return m_ModelChanges.GetChangedObjects(m_NotificationId);
        }

        /// <summary>
        /// Gets all the object changes from the notification model change using the object id
        /// </summary>
        /// <param name="objectId">IInstructionProfilesSource object id</param>
        public IObjectChanges GetObjectChanges(ObjectId objectId)
        {
            return m_ModelChanges.GetObjectChanges(objectId);
        }

        /// <summary>
        /// Looks up for the IInstructionProfilesSource object using the object id from the notification model change
        /// </summary>
        /// <param name="objectId">IInstructionProfilesSource object id</param>
        public ICoreObject LookupInstance(ObjectId objectId)
        {
            return m_CoreContext.LookupInstance(objectId);
        }
    }

    internal interface IInstructionProfileModelChanges
    {
        IEnumerable<ObjectId> GetChangedObjects();
        IObjectChanges GetObjectChanges(ObjectId objectId);
        ICoreObject LookupInstance(ObjectId objectId);
    }
}
