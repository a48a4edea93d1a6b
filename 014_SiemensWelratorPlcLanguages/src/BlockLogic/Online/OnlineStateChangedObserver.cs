/*
 * Forwards online state changes of a single target object as OnlineOnlyBlocksChanged events. It
 * registers with the state provider only while at least one handler is attached, so no callbacks
 * arrive while nobody listens.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
  /// <summary>
  /// Registration with the provider is driven entirely by the custom event accessors below, not by
  /// the constructor.
  /// </summary>
  internal class OnlineStateChangedObserver : IOnlineStateChangedObserver
  {
    /// <summary>
    /// Compared by reference with every entry of an incoming target list; it may be null because
    /// only the provider is null-checked.
    /// </summary>
    private readonly ICoreObject m_TargetObject;
    private readonly ISplOnlineStateChangedProvider m_OnlineStateChangedProvider;
    /// <summary>
    /// Backing delegate of the public event; whether it is null decides when to register and
    /// unregister with the provider.
    /// </summary>
    private event EventHandler<PropertyAdapterUpdateEventArgs> m_OnlineOnlyBlocksChangedBackingField;

    public OnlineStateChangedObserver(ICoreObject offlineTarget, ISplOnlineStateChangedProvider onlineStateChangedProvider)
    {
      if(onlineStateChangedProvider == null)
      {
        throw new ArgumentNullException("onlineStateChangedProvider");
      }

      m_TargetObject = offlineTarget;
      m_OnlineStateChangedProvider = onlineStateChangedProvider;
    }

    /// <summary>
    /// Throws on a null list, and fires once for each entry equal to the target, so duplicates in
    /// the list fire several times.
    /// </summary>
    public void OnlineStateUpdate(IList<ICoreObject> targetList)
    {
      if(targetList == null)
      {
        throw new ArgumentNullException("targetList");
      }

      foreach(ICoreObject target in targetList)
      {
        if(target == m_TargetObject && m_OnlineOnlyBlocksChangedBackingField != null)
        {           
          m_OnlineOnlyBlocksChangedBackingField(this, new PropertyAdapterUpdateEventArgs());
        }
      }
    }
    /// <summary>
    /// Custom accessors couple the event's handler count to the provider registration.
    /// </summary>
    public event EventHandler<PropertyAdapterUpdateEventArgs> OnlineOnlyBlocksChanged
    {
      add
      {
        if(value == null)
        {
          return;
        }
        // Checked before adding, so registration happens only when the first handler is attached.
        bool doRegistration = m_OnlineOnlyBlocksChangedBackingField == null;
        m_OnlineOnlyBlocksChangedBackingField += value;
        if(doRegistration)
        {
          m_OnlineStateChangedProvider.RegisterForOnlineStateChanged(this);
        }
      }
      remove
      {
        // Null handlers and removals when no handler is attached are ignored, which keeps
        // UnRegister from being called without an earlier Register.
        if(value == null || m_OnlineOnlyBlocksChangedBackingField == null)
        {
          return;
        }
        m_OnlineOnlyBlocksChangedBackingField -= value;
        // Unregisters only once the last handler is gone, for example after two adds and two
        // removes.
        if(m_OnlineOnlyBlocksChangedBackingField == null)
        {
          m_OnlineStateChangedProvider.UnRegisterForOnlineStateChanged(this);
        }
      }
    }
  }
}
