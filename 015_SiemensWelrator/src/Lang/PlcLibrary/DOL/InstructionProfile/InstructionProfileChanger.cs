/*
 * Decides which instruction profile is active after a model notification and runs two
 * constructor-supplied callbacks when the choice changes. The first stores the new active profile,
 * then the second sends the given notification type. Each strategy starts from the current active
 * profile and derives a candidate from the changed objects reported by
 * IInstructionProfileModelChanges. It then hands both profiles to TryExecuteCallbackMethods, which
 * fires the callbacks only when the references differ.
 */
using System.Collections.Generic;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.PlcLanguages.Utilities;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.InstructionProfile
{
  class InstructionProfileChanger :IInstructionProfileChanger
  {
    /// <summary>
    /// Attribute whose change switches the active profile in ProfileAttributeChangedStrategy.
    /// </summary>
    private const string c_IsActive = "Default";
    private const string c_ProfileData = "ProfileData";
    private readonly NotificationType m_NotificationType;
    private readonly IInstructionProfileModelChanges m_ModelChanges;
    private readonly System.Action<ICoreObject> m_UpdateActiveProfile;
    private readonly System.Action<NotificationType> m_NotifyActiveProfileChanged;
    private readonly IIecplWorkingContextScopeFacade m_IecplFacade;

    internal InstructionProfileChanger(IIecplWorkingContextScopeFacade iecplFacade, IInstructionProfileModelChanges modelChanges,
      NotificationType notificationType, System.Action<ICoreObject> activeProfileChangeMethod,
      System.Action<NotificationType> internalLibNotificationMethod)
    {
      m_UpdateActiveProfile = activeProfileChangeMethod;
      m_NotificationType = notificationType;
      m_NotifyActiveProfileChanged = internalLibNotificationMethod;
      m_ModelChanges = modelChanges;
      m_IecplFacade = iecplFacade;
    }

    public void ProfileDeletedStrategy(ICoreObject activeProfile)
    {
      ICoreObject newProfile = activeProfile;
      // The active profile is kept unless it is deleted or being deleted. In that case the
      // candidate becomes null and the callbacks clear the active profile.
      if (activeProfile != null)
        if (activeProfile.IsDeleted || activeProfile.IsDeleting)
          newProfile = null;

      TryExecuteCallbackMethods(activeProfile, newProfile);
    }

    public void ProfileAttributeChangedStrategy(ICoreObject activeProfile)
    {
      // the modificated attribute values are 'Active' and 'Profile'

      ICoreObject newInstrProfile = activeProfile;

      foreach (var changedObjectId in m_ModelChanges.GetChangedObjects())
      {
        foreach (var attributeChange in m_ModelChanges.GetObjectChanges(changedObjectId).GetChangedAttributes())
        {
          if (attributeChange.AttributeName.Equals(c_IsActive))
          {
            // 'Active' Attribute: If it was set in the previous value - then we take out the active profile
            // because the 'Active' Attribute has now the active value false.
            if ((bool)attributeChange.GetOldValue())
            {
              // Clears only while the candidate is still the original. A profile activated earlier
              // in the same loop is not undone by a later deactivation.
              if(newInstrProfile == activeProfile)
                newInstrProfile = null;
            }
            else
            {
              // A profile whose flag was false before is now active; if several are, the last one
              // in the loop wins.
              newInstrProfile = m_ModelChanges.LookupInstance(changedObjectId);
            }
          }
          else if(activeProfile != null && activeProfile.Id == changedObjectId && attributeChange.AttributeName.Equals(c_ProfileData))
          {
            // A ProfileData change on the active profile notifies immediately, independent of any
            // switch, so one call can notify twice.
            m_NotifyActiveProfileChanged(m_NotificationType);
          }
        }
      }

      TryExecuteCallbackMethods(activeProfile, newInstrProfile);
    }

    public void ProfileCreatedStrategy(ICoreObject activeProfile)
    {
      ICoreObject newInstrProfile = activeProfile;

      foreach (var changedInstructionProfile in LookupChangedInstructionProfiles())
      {
        // Profiles inside the library environment are skipped. Among the others, the last one with
        // Default set becomes the candidate.
        if(!m_IecplFacade.IsInsideLibraryEnvironment(changedInstructionProfile))
        {
          var attributes = changedInstructionProfile.GetAttributeSet(typeof(IInstructionProfileAttributes)) as IInstructionProfileAttributes;
          if (attributes.Default)
            newInstrProfile = changedInstructionProfile;
        }
      }

      TryExecuteCallbackMethods(activeProfile, newInstrProfile);
    }

    private void TryExecuteCallbackMethods(ICoreObject activeProfile, ICoreObject newInstrProfile)
    {
      // Reference comparison: the same object means no callbacks, while a switch to or from null
      // fires both.
      if(activeProfile != newInstrProfile)
      {
        m_UpdateActiveProfile(newInstrProfile);
        m_NotifyActiveProfileChanged(m_NotificationType);
      }
    }

    /// <summary>
    /// Lazily maps changed ids to instances and drops ids that do not resolve.
    /// </summary>
    IEnumerable<ICoreObject> LookupChangedInstructionProfiles()
    {
      foreach (var changedObjectId in m_ModelChanges.GetChangedObjects())
      {
        var instance = m_ModelChanges.LookupInstance(changedObjectId);
        if (instance != null)
          yield return instance;
      }
    }
  }
}
