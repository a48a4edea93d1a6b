/*
 * Lists the units that exist only online for a controller target by asking the target's unit
 * online cache, and returns an empty array when the target has no such cache.
 */
using System;
using System.Collections;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
  /// <summary>
  /// Unlike the unit code element providers, it does not use the navigation object when querying.
  /// </summary>
  internal class OnlineOnlyUnitsProvider : IOnlineOnlyObjectsProvider
  {
    private readonly ICoreObject m_navigationObject;
    private readonly ICoreExtensionFacade m_CoreExtensionFacade;


    public OnlineOnlyUnitsProvider(ICoreObject navigationObject, ICoreExtensionFacade coreExtensionFacade)
    {
      if(navigationObject == null)
      {
        throw new ArgumentNullException("navigationObject");
      }
      if(coreExtensionFacade == null)
      {
        throw new ArgumentNullException("coreExtensionFacade");
      }

      m_navigationObject = navigationObject;
      m_CoreExtensionFacade = coreExtensionFacade;
    }

    /// <summary>
    /// The browsing filter is passed to the cache unchanged, including null.
    /// </summary>
    public ICollection GetCurrentOnlineOnlyObjects(ICoreObject onlineControllerTarget, IBrowsingFilter browsingFilter)
    {
      ISplSwUnitOnlineCache unitOnlineCache = m_CoreExtensionFacade.GetUnitService<ISplSwUnitOnlineCache>(onlineControllerTarget);
      if(unitOnlineCache == null)
      {
        return Array.Empty<IBrowsable>();
      }

      ICollection onlineOnlys = unitOnlineCache.GetRequestedOnlineOnlys(browsingFilter);
      return onlineOnlys;
    }
  }
}
