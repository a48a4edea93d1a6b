/*
 * Adapts an ObjectFrame change set to IInstructionProfileModelChanges. Changed object ids are
 * filtered by the notification id given at construction, while per-object changes and instance
 * lookup pass straight to the model changes and the core context.
 */
using System.Collections.Generic;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Notification;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.InstructionProfile
{
  class InstructionProfileModelChanges:IInstructionProfileModelChanges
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

    public IEnumerable<ObjectId> GetChangedObjects()
    {
      // Returns only objects recorded under this notification id.
      return m_ModelChanges.GetChangedObjects(m_NotificationId);
    }

    public IObjectChanges GetObjectChanges(ObjectId objectId)
    {
      return m_ModelChanges.GetObjectChanges(objectId);
    }

    public ICoreObject LookupInstance(ObjectId objectId)
    {
      return m_CoreContext.LookupInstance(objectId);
    }
  }
}
