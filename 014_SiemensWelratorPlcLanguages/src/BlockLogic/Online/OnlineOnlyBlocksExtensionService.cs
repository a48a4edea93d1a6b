using System;
using System.Collections.Generic;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Relations;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.Block.Compiler;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Platform.Block;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

using Siemens.Welrator.Lang.Block.Compiler.Internal;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
  /// <summary>
  /// This context extension service provides the access to online-only blocks.
  /// These include failsafe blocks and PLC base DB
  /// </summary>
  /// <remarks>To be used in CFC only</remarks>
  internal class OnlineOnlyBlocksExtensionService : DlcBase, IGenericBrowserBrowsingExtension
  {
    public const string OnlineOnlyBlocks = "OnlineOnlyBlocks";
    public const string OnlineOnlyUdts = "OnlineOnlyUdts";
    public const string OnlineOnlyToBlocks = "OnlineOnlyTOBlocks";
    public const string OnlineOnlyParent = "OnlineOnlyParent";

    /// <summary>
    /// Indicates if the given working context allows forward browsing.
    /// </summary>
    private bool IsForwardBrowsingAllowedInContext
    {
      get
      {
        // Forward browsing needs an offline context whose scope is "Project"; reverse browsing
        // needs scope "OnlineProject". No context allows both.
        return WorkingContext.WorkingContextEnvironment == WorkingContextEnvironment.Offline &&
               WorkingContext.Scope == "Project";
      }
    }

    /// <summary>
    /// Indicates if the given working context allows reverse browsing.
    /// </summary>
    private bool IsReverseBrowsingAllowedInContext
    {
      get
      {
        return WorkingContext.WorkingContextEnvironment == WorkingContextEnvironment.Offline &&
               WorkingContext.Scope == "OnlineProject";
      }
    }

    #region IGenericBrowserBrowsingExtension implementation

    /// <summary>
    /// Returns the additional children of the navigation object
    /// </summary>
    /// <param name="navigationObject">The navigation object</param>
    /// <param name="relationNames">Contains one relation name, either <see cref="OnlineOnlyParent"/></param>
    /// <param name="filter">Currently not in use</param>
    /// <param name="sorter">Currently not in use</param>
    /// <param name="targetCollection">Given collection with additional children from core browsing instance</param>
    /// <returns>Collection of provided browsables</returns>
    public IBrowsableCollection GetAdditionalChildren(IBrowsable navigationObject, string[] relationNames,
                                                      IBrowsingFilter filter,
                                                      IBrowsingSorter sorter,
                                                      IBrowsableCollection targetCollection)
    {
      // Only single-relation queries are handled; any other query returns the core collection
      // unchanged.
      if ( relationNames == null || 1 > relationNames.Length ) // 0=> GetAllChildren; 2..n=> GetChildren with multiple relations
      {
        return targetCollection;
      }

      // Access online only blocks
      if ( OnlineOnlyParent == relationNames[0] && IsReverseBrowsingAllowedInContext )
      {
        IBrowsableCollection onlineOnlyParentCollection = GetParentRelationCollection(navigationObject);
        // An empty parent result falls back to the core collection instead of replacing it with
        // nothing.
        if ( onlineOnlyParentCollection != null && 0 < onlineOnlyParentCollection.Count )
        {
          return onlineOnlyParentCollection; // return online object if any.
        }
      }

      return targetCollection;
    }

    #endregion IGenericBrowserBrowsingExtension implementation

    #region IGenericBrowserBrowsingHandler implementation

    /// <summary>
    /// Returns the browsable children of the navigation object
    /// </summary>
    /// <param name="navigationObject">The navigation object. CFC target, CFC, PlcBlock</param>
    /// <param name="relationNames">Relation names from view source and from generic browser</param>
    /// <param name="filter">Filter information to do the lookup. If NULL is provided no filtering is required</param>
    /// <param name="sorter">Sorter information if result should be sorted. If NULL no sorting is required</param>
    /// <param name="collectionBehavior">Behavior of the returned collection</param>
    /// <returns>Collection of provided browsables</returns>
    public IBrowsableCollection GetChildren(IBrowsable navigationObject,
                                            string[] relationNames,
                                            IBrowsingFilter filter,
                                            IBrowsingSorter sorter,
                                            BrowsableCollectionBehavior collectionBehavior)
    {
      // Unlike GetAdditionalChildren, unsupported queries get a new empty collection rather than
      // null.
      if ( relationNames == null || 1 > relationNames.Length ) // 0=> GetAllChildren; 2..n=> GetChildren with multiple relations
      {
        return new BrowsableCollection();
      }

      // For forward browsing the relation name is not checked, so any single relation in a project
      // scope returns online-only children.
      if ( OnlineOnlyParent == relationNames[0] && IsReverseBrowsingAllowedInContext )
      {
        return GetParentRelationCollection(navigationObject);
      }
      else if ( IsForwardBrowsingAllowedInContext )
      {
        return GetChildRelationCollection(navigationObject, filter, sorter);
      }

      return new BrowsableCollection();
    }

    /// <summary>
    /// Returns an indication, wether the browsing strategy could fulfill queries, 
    /// which need multiple relation definitions to query multiple kinds of children
    /// </summary>
    public bool SupportsMultiRelationQuery
    {
      // False tells the browser to issue one query per relation, which the single-relation checks
      // above depend on.
      get { return false; }
    }

    #endregion IGenericBrowserBrowsingHandler implementation

    #region Relation query B

    /// <summary>
    /// Gets the children for valid working context (CFC and Offline project) with a relation name of "OnlineOnlyTOBlocks" and "OnlineOnlyBlocks". 
    /// </summary>
    /// <param name="navigationObject"></param>
    /// <param name="filter"></param>
    /// <param name="sorter"></param>
    /// <returns></returns>
    private IBrowsableCollection GetChildRelationCollection(IBrowsable navigationObject, IBrowsingFilter filter,
                                                            IBrowsingSorter sorter)
    {
      // Note navigation types are .CFC, .Target, .PlcBlock.       
      Func<IDomainContext, ICoreObject> customGetNavParent =
        (domainContext) =>
        {
          // Used when the navigation object itself gives no controller: a parent that is a block,
          // data type or technology folder resolves to its controller.
          if ( domainContext != null )
          {
            IBrowsable modelParent = domainContext.ModelParent;
            ICoreObject modelParentCoreObject = modelParent as ICoreObject;
            string subtype = modelParentCoreObject != null
                               ? Siemens.Welrator.Lang.Toolbox.CoreExtensions2.GetCoreSubtype(modelParentCoreObject)
                               : null;
            if ( subtype == "ProgramBlocksFolder" || subtype == "ControllerDataTypeFolder" ||
                 subtype == "TechnologicalParamFolder" )
            {
              return ((IIecplTargetFacade) IecplUtilitiesFacade.Instance).GetControllerTarget(modelParent);
            }
          }

          return null;
        };

      // Without a controller target there is nothing to observe online, so an empty collection is
      // returned.
      ICoreObject target = ((IIecplTargetFacade) IecplUtilitiesFacade.Instance).GetControllerTarget(navigationObject,
                                                                                   customGetNavParent);

      // In case to offline online only blocks to cover are processed
      if ( target == null )
      {
        return new BrowsableCollection();
      }

      var navCoreObj = navigationObject as ICoreObject ??
                       DlcExtensions.GetService<ICoreObject>(navigationObject);

      if ( navCoreObj == null )
      {
        return new BrowsableCollection();
      }

      // The observer's lifetime is tied to the returned collection, which disposes it.
      var onlineOnlyObjectsObserver =
        OnlineOnlyObjectsObserver.CreateForBlocks(WorkingContext, target, navCoreObj);

      var onlineOnlyBrowseableCollection =
        new OnlineOnlyBrowsableCollection(onlineOnlyObjectsObserver,
                                          onlineOnlyObjectsObserver.GetCurrentOnlineOnlyObjects(filter), sorter,
                                          filter);

      // Filter and sorter are applied again only when the initial list has items.
      if ( onlineOnlyBrowseableCollection.Count > 0 )
      {
        onlineOnlyBrowseableCollection.ApplyFilter(filter);
        onlineOnlyBrowseableCollection.ApplySorter(sorter);
      }

      return onlineOnlyBrowseableCollection;
    }

    #endregion Relation query B

    #region Relation query C }

    /// <summary>
    /// Gets the parent for valid working context (CFC and Offline project) with a relation name of "OnlineOnlyParent". 
    /// </summary>
    /// <param name="navigationObject">The navigation object</param>
    /// <returns>
    /// The parent as a collection object for the output. 
    /// Or Empty collection in case failure exception.
    /// </returns>
    private IBrowsableCollection GetParentRelationCollection(IBrowsable navigationObject)
    {
      var navCoreObj = navigationObject as ICoreObject ??
                       DlcExtensions.GetService<ICoreObject>(navigationObject);
      if ( navCoreObj == null )
      {
        return new BrowsableCollection();
      }

      ICoreObject parentCoreObject = navCoreObj.GetParent();
      if ( parentCoreObject == null )
      {
        return new BrowsableCollection();
      }

      var target = ((IIecplTargetFacade) IecplUtilitiesFacade.Instance).GetControllerTarget(navigationObject);

      // Life-list and card-reader targets skip the online lookup and return the plain offline
      // parent.
      if ( target != null &&
           !((IIecplWorkingContextScopeFacade) IecplUtilitiesFacade.Instance).IsScopeLifeList(target) &&
           !((IIecplWorkingContextScopeFacade) IecplUtilitiesFacade.Instance).IsScopeCardReader(target) )
      {
        ISplOnlineService iOnlFunc = OnlineServiceFromObject(parentCoreObject);
        // If the service is unavailable or finds no match, browsing falls back to the offline
        // parent.
        ICoreObject onlineLibInstance = iOnlFunc?.FindOfflineObject(parentCoreObject);
        if ( onlineLibInstance != null )
        {
          return new BrowsableCollection(new List<IBrowsable> { onlineLibInstance as IBrowsable });
        }
      }

      return new BrowsableCollection(new List<IBrowsable> { parentCoreObject as IBrowsable });
    }

    private static ISplOnlineService OnlineServiceFromObject(ICoreObject coreObject)
    {
      IWorkingContext workingContext = coreObject.GetWorkingContext();
      // A detached or detaching context cannot load services, so null is returned and the caller
      // takes the offline fallback.
      if ( workingContext.IsDetached || workingContext.IsDetaching ) return null;

      return workingContext.DlcManager.Load("Siemens.Welrator.Lang.Online.Adapters.OfferedServices.SplOnlineServiceProvider") is IServiceProvider iSPOnline
               ? (ISplOnlineService) iSPOnline.GetService(typeof(ISplOnlineService))
               : null;
    }

    #endregion Relation query C
  }
}
