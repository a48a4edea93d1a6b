/*
 * Works out which instruction profile should be active after a model notification and reports the
 * outcome through two callbacks given at construction. Each strategy starts from the currently
 * active profile. It derives a candidate from the deleted state, from changes to the "Default" and
 * "ProfileData" attributes, or from newly created profiles, and passes both to a shared helper.
 * The helper calls the update callback and then the notification callback only when the candidate
 * is a different reference. Changed ids and lookups come from the injected model-changes wrapper,
 * and the facade is used only to exclude profiles inside a library environment.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.PlcLanguages.Utilities;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal class InstructionProfileChanger : IInstructionProfileChanger
    {
        private const string c_IsActiveAttributeName = "Default";
        private const string c_ProfileDataAttributeName = "ProfileData";
        private readonly NotificationType m_NotificationType;
        private readonly IInstructionProfileModelChanges m_ModelChanges;
        /// <summary>
        /// Receives the newly chosen active profile, which may be null; it is invoked only from the
        /// helper when the choice changes.
        /// </summary>
        private readonly Action<ICoreObject> m_UpdateActiveProfile;
        /// <summary>
        /// Besides the helper, this is invoked directly when the active profile's "ProfileData"
        /// attribute changes, always with the stored notification type.
        /// </summary>
        private readonly Action<NotificationType> m_NotifyActiveProfileChanged;
        private readonly IIecplWorkingContextScopeFacade m_IecplFacade;

        internal InstructionProfileChanger(IIecplWorkingContextScopeFacade iecplFacade, IInstructionProfileModelChanges modelChanges, NotificationType notificationType, 
            Action<ICoreObject> activeProfileChangeMethod, Action<NotificationType> internalLibNotificationMethod)
        {
            m_UpdateActiveProfile = activeProfileChangeMethod;
            m_NotificationType = notificationType;
            m_NotifyActiveProfileChanged = internalLibNotificationMethod;
            m_ModelChanges = modelChanges;
            m_IecplFacade = iecplFacade;
        }

        public void ProfileDeletedStrategy(ICoreObject activeProfile)
        {
            var newInstrProfile = activeProfile;
            // A null active profile, or one not being deleted, leaves the candidate equal to the
            // active one, so the helper does nothing.
            if (activeProfile != null && (activeProfile.IsDeleted || activeProfile.IsDeleting))
            {
                newInstrProfile = null;
            }
            TryExecuteCallbackMethods(activeProfile, newInstrProfile); 
        }
        
        public void ProfileAttributeChangedStrategy(ICoreObject activeProfile) 
        {
            var newActiveProfile = activeProfile;
            // The candidate carries over across all changed profiles and their attributes, so the
            // order in which ids are processed matters.
            foreach (var changedInstructionProfileId in m_ModelChanges.GetChangedObjects())
            {
                foreach (var attributeChange in m_ModelChanges.GetObjectChanges(changedInstructionProfileId).GetChangedAttributes())
                {
                    if (attributeChange.AttributeName.Equals(c_IsActiveAttributeName))
                    {
                        // A profile losing "Default" clears the candidate only while no other
                        // profile has been picked. For example, with A active, if B gaining
                        // "Default" is seen first, the candidate becomes B and A's later loss
                        // keeps B; if A is seen first, the candidate becomes null and then B.
                        if ((bool)attributeChange.GetOldValue())
                        {
                            if(ReferenceEquals(newActiveProfile, activeProfile))
                            {
                                newActiveProfile = null;
                            }
                        }
                        else
                        {
                            // A profile whose "Default" was false before the change becomes the
                            // candidate, replacing any earlier choice.
                            newActiveProfile = m_ModelChanges.LookupInstance(changedInstructionProfileId);
                        }
                    }
                    else if (attributeChange.AttributeName.Equals(c_ProfileDataAttributeName) && activeProfile != null)
                    {
                        // Data edits to the active profile notify right away, separately from the
                        // final helper call, so one notification can come from here and another
                        // from the helper.
                        if (activeProfile.Id == changedInstructionProfileId)
                        {
                            m_NotifyActiveProfileChanged(m_NotificationType);
                        }
                    }
                }
            }
            TryExecuteCallbackMethods(activeProfile, newActiveProfile);
        }

        public void ProfileCreatedStrategy(ICoreObject activeProfile)
        {
            var newInstrProfile = activeProfile;
            // Among the looked-up profiles marked "Default" outside a library environment, the
            // last one enumerated becomes the candidate.
            foreach (var createdProfile in LookupChangedInstructionProfiles())
            {
                if (!m_IecplFacade.IsInsideLibraryEnvironment(createdProfile) && (createdProfile.GetAttributeSet(typeof(IInstructionProfileAttributes)) as IInstructionProfileAttributes).Default)
                {
                    newInstrProfile = createdProfile;
                }
            }
            TryExecuteCallbackMethods(activeProfile, newInstrProfile);
        }

        /// <summary>
        /// Updates the active instruction profile and sends the notification if the new profile differs from the active one
        /// </summary>
        /// <param name="activeProfile">Active instruction profile</param>
        /// <param name="newInstrProfile">New active instruction profile</param>
        private void TryExecuteCallbackMethods(ICoreObject activeProfile, ICoreObject newInstrProfile)
        {
            // The comparison is by reference, so a distinct object counts as a change even if it
            // is equal; when both are null, nothing happens.
            if (!ReferenceEquals(activeProfile, newInstrProfile))
            {
                // The update callback runs before the notification.
                m_UpdateActiveProfile(newInstrProfile);
                m_NotifyActiveProfileChanged(m_NotificationType);
            }
        }

        /// <summary>
        /// Gets all the notified object ids from the model changes and looks up for the instruction profile using those object ids
        /// </summary>
        /// <returns>Instructions profiles(s)</returns>
        private IEnumerable<ICoreObject> LookupChangedInstructionProfiles()
        {
            // The iterator is lazy, so ids are read and looked up only as the caller enumerates,
            // and ids whose lookup returns null are skipped.
            foreach (var changedInstructionProfileId in m_ModelChanges.GetChangedObjects())
            {
                var createdProfile = m_ModelChanges.LookupInstance(changedInstructionProfileId);
                if (createdProfile != null)
                {
                    yield return createdProfile;
                }
            }
        }
    }
}
