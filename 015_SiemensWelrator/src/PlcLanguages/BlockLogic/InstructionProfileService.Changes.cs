// Own type (continued): the instruction profile service follows the profiles of its project and keeps the active one.
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Welrator.Lang.Model.Libraries;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal sealed partial class InstructionProfileService
    {
        /// <summary>
        /// Set in Attach only when the project's persistence serves one; while it is null, no
        /// notifications are subscribed and Detach does nothing.
        /// </summary>
        private INotificationService m_NotificationService;
        /// <summary>
        /// Ids of the two subscriptions, kept so Detach can end them.
        /// </summary>
        private NotificationId m_DoNotificationId;
        private NotificationId m_UpdateNotificationId;

        /// <summary>Listens to the instruction profiles of the project (do and update notifications).</summary>
        protected override void Attach()
        {
            // If the persistence is not an IServiceProvider, store is null and the service stays
            // null, so Attach returns without subscribing.
            var store = WorkingContext.GetCorePersistence() as IServiceProvider;
            m_NotificationService = store == null ? null : store.GetService(typeof(INotificationService)) as INotificationService;
            if (m_NotificationService == null)
            {
                return;
            }
            // The lambdas read the id fields when a notification arrives, not when they are built,
            // so they pass on the ids that the subscriptions below assign.
            Action<NotificationType, ModelChangeTypes, IModelChanges> doHandler = (type, changes, modelChanges) => OnProfilesChanged(type, changes, modelChanges, m_DoNotificationId);
            Action<NotificationType, ModelChangeTypes, IModelChanges> updateHandler = (type, changes, modelChanges) => OnProfilesChanged(type, changes, modelChanges, m_UpdateNotificationId);
            // ModelChange notifications are the do path and UpdateBl the update path; both watch
            // all change types of instruction profile objects.
            m_DoNotificationId = m_NotificationService.SubscribeNotification(NotificationType.ModelChange, ModelChangeTypes.All, InstructionProfileData.TypeId, doHandler);
            m_UpdateNotificationId = m_NotificationService.SubscribeNotification(NotificationType.UpdateBl, ModelChangeTypes.All, InstructionProfileData.TypeId, updateHandler);
        }

        protected override void Detach()
        {
            if (m_NotificationService != null)
            {
                m_NotificationService.UnsubscribeNotification(m_DoNotificationId, InstructionProfileData.TypeId);
                m_NotificationService.UnsubscribeNotification(m_UpdateNotificationId, InstructionProfileData.TypeId);
                // Clearing the service makes a second Detach a no-op.
                m_NotificationService = null;
            }
        }

        /// <summary>The changer works out the active profile from the changes of this notification.</summary>
        private void OnProfilesChanged(NotificationType notificationType, ModelChangeTypes modelChangeTypes, IModelChanges modelChanges, NotificationId notificationId)
        {
            ICoreContext coreContext = WorkingContext.DlcResolver.Get<ICoreContext>();
            // A fresh changer is built for each notification around its model changes and is
            // handed UpdateActiveProfile and NotifyActiveProfileChanged as callbacks.
            IInstructionProfileChanger changer = new InstructionProfileChanger((IIecplWorkingContextScopeFacade)IecplUtilitiesFacade.Instance,
                new InstructionProfileModelChanges(coreContext, modelChanges, notificationId), notificationType, UpdateActiveProfile, NotifyActiveProfileChanged);
            // ActiveProfile is typed as object; a null profile stays null through the cast.
            var activeProfile = (ICoreObject)ActiveProfile;
            // For any other change type the changer is built but no strategy runs.
            switch (modelChangeTypes)
            {
                case ModelChangeTypes.CreatedObject:
                    changer.ProfileCreatedStrategy(activeProfile);
                    break;
                case ModelChangeTypes.ObjectDeleted:
                    changer.ProfileDeletedStrategy(activeProfile);
                    break;
                case ModelChangeTypes.AttributeChange:
                    changer.ProfileAttributeChangedStrategy(activeProfile);
                    break;
            }
        }

        /// <summary>
        /// Swaps the profile but keeps the current instruction table; a null profile makes Activate
        /// clear the table as well.
        /// </summary>
        private void UpdateActiveProfile(ICoreObject profile)
        {
            Activate(profile, m_ActiveInstructions);
        }

        /// <summary>Tells the library content of every PLC of the project that the profile changed (a do notification or an update).</summary>
        private void NotifyActiveProfileChanged(NotificationType notificationType)
        {
            // The content service is loaded from the DLC manager by its full type name.
            var content = (LibraryContentService)WorkingContext.DlcManager.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryContentService");
            foreach (ICoreObject controllerTarget in WorkingContext.DlcResolver.Get<ICoreContext>().EnumerateAllTargets())
            {
                // The flag is true for a do notification (ModelChange) and false for an update
                // (UpdateBl).
                content.FireProjectProfileChangedEvent(controllerTarget, notificationType == NotificationType.ModelChange);
            }
        }
    }
}
