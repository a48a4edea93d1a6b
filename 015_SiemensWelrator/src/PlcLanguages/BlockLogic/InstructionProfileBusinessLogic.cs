/*
 * Wraps a core object as business logic that exposes one "Icon" property through a lazily created
 * adapter and answers service queries with itself. It also raises a profile-changed event when the
 * object is created or its "ProfileData" attribute changes. Adding the first handler subscribes to
 * UpdateBl and ModelChange notifications, and removing the last handler cancels both
 * subscriptions. Objects whose core scope is "Library" get no subscriptions, so their handlers are
 * never called.
 */
#pragma warning disable 1591
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

using Siemens.Welrator.Lang.PlcLibrary.DOL.InstructionProfile;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal sealed class InstructionProfileBusinessLogic : IPropertyContainerExtender, IServiceProvider, IInstructionProfileBusinessLogic, IBusinessLogicObject
    {
        /// <summary>
        /// The only property name that Properties lists and the indexer recognizes.
        /// </summary>
        private const string s_IconPropertyName = "Icon";
        private readonly ICoreObject m_CoreObject;
        /// <summary>
        /// Created on the first "Icon" lookup and reused on every later lookup.
        /// </summary>
        private InstructionProfileObjectIconPropertyAdapter m_PropertyAdapter;

        private INotificationService NotificationService
        {
            get
            {
                // Resolved from the core object on first use and cached; if the lookup yields
                // null, it is tried again on the next access.
                return m_NotificationService ?? (m_NotificationService = ((ICoreExtensionNotificationFacade)CoreExtensionFacade.Instance).GetNotificationService(this.m_CoreObject));
            }
        }
        private INotificationService m_NotificationService;
        private event EventHandler<ProfileChangedEventArgs> m_ProfileChanged;
        /// <summary>
        /// Id of the UpdateBl subscription; set back to NotificationId.InvalidId after
        /// unsubscribing.
        /// </summary>
        private NotificationId m_NotificationIdUpdateBL;
        private NotificationId m_NotificationIdWrite;

        internal InstructionProfileBusinessLogic(ICoreObject coreObject)
        {
            if (coreObject == null)
            {
                throw new ArgumentNullException("coreObject");
            }
            m_CoreObject = coreObject;
        }
        event EventHandler<ProfileChangedEventArgs> IInstructionProfileBusinessLogic.ProfileChanged
        {
            add
            {
                // Null handlers are ignored, so they can never cause a subscription that has no
                // listener.
                if (value == null)
                {
                    return;
                }

                // Only the first handler subscribes, so one pair of notification subscriptions
                // serves every handler.
                if (m_ProfileChanged == null)
                {
                    SubscribeToNotificationService();
                }

                m_ProfileChanged += value;
            }
            remove
            {
                m_ProfileChanged -= value;
                // Once the last handler is removed the delegate is null, and both subscriptions
                // are released.
                if (m_ProfileChanged == null)
                {
                    UnsubscribeFromNotificationService();
                }
            }
        }

        /// <summary>
        /// Handlers are accepted and dropped, so this event is never raised.
        /// </summary>
        public event EventHandler ObjectChanged
        {
            add { }
            remove { }
        }
        public IList<string> Properties
        {
            get
            {
                // A new list is built on each call, so a caller that changes it does not affect
                // later calls.
                return new List<string> { s_IconPropertyName };
            }
        }
        public IPropertyAdapter this[string name]
        {
            get
            {
                if (name == s_IconPropertyName)
                {
                    return m_PropertyAdapter ?? (m_PropertyAdapter = new InstructionProfileObjectIconPropertyAdapter(m_CoreObject));
                }

                // Any name other than "Icon" yields null.
                return null;
            }
        }
        /// <summary>
        /// Answers only these two interfaces; any other type, including
        /// IInstructionProfileBusinessLogic, yields null.
        /// </summary>
        public object GetService(Type serviceType)
        {
            if (typeof(IBusinessLogicObject) == serviceType)
            {
                return this;
            }

            if (typeof(IPropertyContainerExtender) == serviceType)
            {
                return this;
            }

            return null;
        }
        public ICoreObject CoreObject
        {
            get
            {
                return m_CoreObject;
            }
            set
            {
                // The core object is fixed by the constructor and cannot be replaced.
                throw new NotSupportedException();
            }
        }

        private void ProfileChangedNotification(NotificationType notificationType, ModelChangeTypes modelChangeTypes, IModelChanges modelChanges)
        {
            // Creation always fires; an attribute change fires only when this object's changed
            // attributes include "ProfileData", so other attribute edits are ignored.
            if (modelChangeTypes.HasFlag(ModelChangeTypes.CreatedObject) ||
                (modelChangeTypes.HasFlag(ModelChangeTypes.AttributeChange) &&
                    modelChanges.GetObjectChanges(CoreObject.Id).GetChangedAttributes().Any(c => c.AttributeName == "ProfileData")
                )
            )
            {
                // The flag is true for ModelChange notifications and false for UpdateBl ones,
                // which is the only difference between the two subscriptions.
                FireProfileChangedEvent(notificationType == NotificationType.ModelChange);
            }
        }
        private void FireProfileChangedEvent(bool isDo)
        {
            // With no handlers attached, the notification is dropped.
            if (m_ProfileChanged != null)
            {
                m_ProfileChanged(this, new ProfileChangedEventArgs(isDo));
            }
        }

        private void SubscribeToNotificationService()
        {
            // Existing subscriptions are cleared first, so a repeated subscribe cannot leave a
            // duplicate pair behind.
            UnsubscribeFromNotificationService();

            // For "Library" scope, or without a notification service, both ids stay InvalidId.
            if (IecplUtilities.GetCoreScope(m_CoreObject) != "Library" && NotificationService != null)
            {
                m_NotificationIdUpdateBL = NotificationService.SubscribeNotification(NotificationType.UpdateBl, ModelChangeTypes.All, CoreObject, ProfileChangedNotification);
                m_NotificationIdWrite = NotificationService.SubscribeNotification(NotificationType.ModelChange, ModelChangeTypes.All, CoreObject, ProfileChangedNotification);
            }
         }

        private void UnsubscribeFromNotificationService()
        {
            // Ids that are already invalid are skipped, so a second call does nothing.
            if (m_NotificationIdUpdateBL != NotificationId.InvalidId)
            {
                NotificationService.UnsubscribeNotification(m_NotificationIdUpdateBL);
            }

            if (m_NotificationIdWrite != NotificationId.InvalidId)
            {
                NotificationService.UnsubscribeNotification(m_NotificationIdWrite);
            }

            m_NotificationIdUpdateBL = NotificationId.InvalidId;
            m_NotificationIdWrite = NotificationId.InvalidId;
        }
    }
}
