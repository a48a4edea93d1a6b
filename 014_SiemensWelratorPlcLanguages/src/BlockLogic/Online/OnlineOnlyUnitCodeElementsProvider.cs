/*
 * Finds objects of the unit code element types chosen by a subclass that exist only online in the
 * unit containing the navigation object. It resolves the offline unit that contains the navigation
 * object, maps it to its online counterpart, and asks the target's unit online cache for the
 * online-only elements. Most missing links in that chain give an empty array. When the target has
 * no unit manager, the subclass's GetAllOnlineOnlys gives the result instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
  /// <summary>
  /// The debugger display calls the subclass's type selection and the navigation object's name.
  /// </summary>
  [DebuggerDisplay("OnlineOnlyUnitCodeElementsProvider providing {GetUnitCodeElementTypes().ToString()} for {NavigationObjectNameForDebugger} ")]
  internal abstract class OnlineOnlyUnitCodeElementsProvider : IOnlineOnlyObjectsProvider
  {
    private readonly ISplOnlineService m_splOnlineService;
    private readonly ICoreExtensionFacade m_CoreExtensionFacade;
    /// <summary>
    /// The object whose containing unit bounds the search; it must be an offline object for results
    /// to be returned.
    /// </summary>
    protected ICoreObject NavigationObject { get; }

    /// <summary>
    /// Null-safe, so the debugger display still works before the constructor has assigned the
    /// property.
    /// </summary>
    private string NavigationObjectNameForDebugger => NavigationObject?.GetName();

    public OnlineOnlyUnitCodeElementsProvider(ICoreObject navigationObject, ISplOnlineService splOnlineService, ICoreExtensionFacade coreExtensionFacade)
    {
      if(navigationObject == null)
      {
        throw new ArgumentNullException("navigationObject");
      }

      if(splOnlineService == null)
      {
        throw new ArgumentNullException("splOnlineService");
      }

      if(coreExtensionFacade == null)
      {
        throw new ArgumentNullException("coreExtensionFacade");
      }

      NavigationObject = navigationObject;
      m_splOnlineService = splOnlineService;
      m_CoreExtensionFacade = coreExtensionFacade;
    }

    /// <summary>
    /// Virtual, so subclasses can replace the whole lookup chain.
    /// </summary>
    public virtual ICollection GetCurrentOnlineOnlyObjects(ICoreObject onlineTarget, IBrowsingFilter browsingFilter)
    {
      ISplSwUnitManager swUnitManager = m_CoreExtensionFacade.GetUnitService<ISplSwUnitManager>(onlineTarget);
      if(swUnitManager == null) // should not have an null exception (see SSP-73453), so as a very precautious
      {
        // Without a unit manager there is no unit scope, so the subclass decides what to return
        // for the whole target.
        return GetAllOnlineOnlys(onlineTarget, browsingFilter);
      }
      ISplSwUnit containingUnit = swUnitManager.GetContainingUnit(NavigationObject);
      if(containingUnit == null) // should not have an null exception (see SSP-73453), so as a very precautious
      {
        return Array.Empty<IBrowsable>();
      }

      ICoreObject offlineUnitCoreObj = containingUnit.CoreObject;
      // Both the unit and the navigation object must be offline, because the online counterpart is
      // looked up from an offline object.
      if(offlineUnitCoreObj.IsOnlineObject() || NavigationObject.IsOnlineObject())
      {
        return Array.Empty<IBrowsable>();
      }
      
      ISplSwUnit onlineUnit = FindOnlineUnit(offlineUnitCoreObj);
      if(onlineUnit == null)
      {
        return Array.Empty<IBrowsable>();
      }

      // Subclasses choose the element kinds here, for example the type passed to the cache below.
      SplUnitCodeElementType unitCodeElementTypes = GetUnitCodeElementTypes();

      ISplSwUnitOnlineCache unitOnlineCache = m_CoreExtensionFacade.GetUnitService<ISplSwUnitOnlineCache>(onlineTarget);
      // The result is copied into a list, so callers get a fixed collection rather than a deferred
      // sequence.
      List<IBrowsable> onlineOnlys = unitOnlineCache.GetOnlineOnlyUnitCodeElements(onlineUnit, unitCodeElementTypes, browsingFilter).ToList();
      return onlineOnlys;
    }

    /// <summary>
    /// Fallback used only when the online target has no unit manager service.
    /// </summary>
    protected abstract ICollection GetAllOnlineOnlys(ICoreObject onlineTarget, IBrowsingFilter browsingFilter);

    protected abstract SplUnitCodeElementType GetUnitCodeElementTypes();

    /// <summary>
    /// Returns null when the offline unit has no online counterpart or that counterpart has no unit
    /// service.
    /// </summary>
    private ISplSwUnit FindOnlineUnit(ICoreObject offlineUnitCoreObj)
    {
      ICoreObject onlineUnitCoreObj = m_splOnlineService.FindOnlineObject(offlineUnitCoreObj);
      if(onlineUnitCoreObj == null)
      {
        return null;
      }

      ISplSwUnit onlineUnit = m_CoreExtensionFacade.GetUnitService<ISplSwUnit>(onlineUnitCoreObj);
      
      return onlineUnit;
    }
  }
}
