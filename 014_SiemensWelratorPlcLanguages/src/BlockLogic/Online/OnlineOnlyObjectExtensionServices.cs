/*
 * Browsing extension that answers online-only child and parent relation queries. GetChildren
 * compares only the first requested relation name, ignoring case, against the names a subclass
 * declares; the base declares none and so returns an empty collection. A child relation resolves
 * the controller target, steps out of a virtual folder and asks GetCurrentOnlineOnlyObjects for
 * the objects, which the tag table subclass gets from an OnlineOnlyObjectsObserver. A parent
 * relation reports the online parent, or its offline counterpart when the online service finds
 * one.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Siemens.Automation.Basics.Browsing;
    using Siemens.Automation.CommonServices;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.PlcLanguages.Lib;
    using Siemens.Welrator.PlcLanguages.Online;
    using Siemens.Welrator.PlcLanguages.Utilities;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

    internal class OnlineOnlyObjectExtensionServiceBase : IGenericBrowserBrowsingExtension
    {
        /// <summary>
        /// Both facades default to their singleton instances in the constructor, and being settable
        /// they can be replaced after construction.
        /// </summary>
        internal ICoreExtensionFacade CoreExtension { get; set; }

        internal IIecplFacade IecplUtilities { get; set; }

        public OnlineOnlyObjectExtensionServiceBase()
            : base()
        {
            this.CoreExtension = CoreExtensionFacade.Instance;
            this.IecplUtilities = IecplUtilitiesFacade.Instance;
        }

        /// <summary>
        /// Returns null whatever the arguments, so this extension contributes only through
        /// GetChildren.
        /// </summary>
        public IBrowsableCollection GetAdditionalChildren(IBrowsable navigationObject, string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, IBrowsableCollection targetCollection)
        {
            return null;
        }

        public IBrowsableCollection GetChildren(IBrowsable navigationObject, string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, BrowsableCollectionBehavior collectionBehavior)
        {
            IBrowsableCollection onlineOnlyObjects = null;
            // Only relationNames[0] is checked, matching SupportsMultiRelationQuery being false,
            // and an empty array throws IndexOutOfRangeException.
            if (this.GetOnlineOnlyChildrenRelations().Contains(relationNames[0], StringComparer.InvariantCultureIgnoreCase))
            {
                onlineOnlyObjects = this.GetChildrenForChildRelation(navigationObject, filter, sorter);
            }
            else if (this.GetOnlineOnlyParentRelations().Contains(relationNames[0], StringComparer.InvariantCultureIgnoreCase))
            {
                onlineOnlyObjects = this.GetChildrenForParentRelation(navigationObject);
            }

            // An unmatched relation name leaves this null, and the check turns it into an empty
            // collection so callers always get a collection.
            if (onlineOnlyObjects == null)
            {
                onlineOnlyObjects = new BrowsableCollection();
            }

            return onlineOnlyObjects;
        }

        #region IGenericBrowserBrowsingExtension members

        public bool SupportsMultiRelationQuery
        {
            get
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Returns null while the object's working context is detached or detaching, so no online
        /// service is requested from a context being torn down; callers use ?. on the result.
        /// </summary>
        private ISplOnlineService GetOnlineService(ICoreObject coreObject)
        {
            var workingContext = this.CoreExtension.GetWorkingContext(coreObject);
            if (!workingContext.IsDetached && !workingContext.IsDetaching)
            {
                return this.CoreExtension.GetCommonService<ISplOnlineService>(coreObject);
            }

            return null;
        }

        private IBrowsableCollection GetChildrenForChildRelation(IBrowsable navigationObject, IBrowsingFilter filter, IBrowsingSorter sorter)
        {
            // Handed to GetControllerTarget as a way to resolve a target through a domain
            // context's model parent, and a null domain context yields null.
            Func<IDomainContext, ICoreObject> getModelParentTarget = (domainContext) =>
                {
                    if (domainContext != null)
                    {
                        IBrowsable modelParent = domainContext.ModelParent;
                        return this.IecplUtilities.GetControllerTarget(modelParent);
                    }

                    return null;
                };
            ICoreObject controllerTarget = this.IecplUtilities.GetControllerTarget(navigationObject, getModelParentTarget);
            // Without a controller target there is no working context to query, so the relation
            // has no children.
            if (controllerTarget == null)
            {
                return new BrowsableCollection();
            }

            var folder = this.CoreExtension.GetService<Siemens.Automation.DomainServices.FolderService.IVirtualFolder>(navigationObject);
            // For a virtual folder, the folder's model parent becomes the navigation object, so
            // the core object passed on below belongs to that parent rather than to the folder.
            if (folder != null)
            {
                navigationObject = folder.ModelParent;
            }

            // The working context comes from the controller target, not from the navigation
            // object.
            var workingContext = this.CoreExtension.GetWorkingContext(controllerTarget);
            var navCoreObj = this.CoreExtension.GetService<ICoreObject>(navigationObject);
            IBrowsableCollection onlineOnlyObjects = this.GetCurrentOnlineOnlyObjects(workingContext, controllerTarget, navCoreObj, filter, sorter);

            // The filter and sorter are applied here even though they are also handed to
            // GetCurrentOnlineOnlyObjects, so the result is filtered and sorted whichever override
            // produced it.
            onlineOnlyObjects.ApplyFilter(filter);
            onlineOnlyObjects.ApplySorter(sorter);
            return onlineOnlyObjects;
        }

        private IBrowsableCollection GetChildrenForParentRelation(IBrowsable navigationObject)
        {
            ICoreObject coreObject = this.CoreExtension.GetService<ICoreObject>((object)navigationObject);
            if (coreObject == null)
            {
                return new BrowsableCollection();
            }

            // The parent relation is answered starting from the core object's direct parent.
            ICoreObject onlineCoreObject = coreObject.GetParent();
            if (onlineCoreObject == null)
            {
                return new BrowsableCollection();
            }

            // Life-list and card-reader scopes are returned unchanged, without asking the online
            // service for an offline counterpart.
            if (this.IecplUtilities.IsScopeLifeList(onlineCoreObject) || this.IecplUtilities.IsScopeCardReader(onlineCoreObject))
            {
                return new BrowsableCollection(new List<IBrowsable>() { onlineCoreObject as IBrowsable });
            }

            ISplOnlineService onlineService = this.GetOnlineService(onlineCoreObject);
            // This is null both when the context is detached or detaching and when no offline
            // object corresponds; either way the online parent itself is returned.
            var offlineParentObject = onlineService?.FindOfflineObject(onlineCoreObject);
            if (offlineParentObject == null)
            {
                return new BrowsableCollection(new List<IBrowsable>() { onlineCoreObject as IBrowsable });
            }

            return new BrowsableCollection(new List<IBrowsable>() { offlineParentObject as IBrowsable });
        }

        /// <summary>
        /// Determines the online-only objects of the
        /// default-implementation, currently that could only
        /// be typed-tag-tables - it'll delegate to its derivatives.
        /// </summary>
        protected virtual IBrowsableCollection GetCurrentOnlineOnlyObjects(IWorkingContext workingContext, ICoreObject controllerTarget, ICoreObject navCoreObj, IBrowsingFilter filter, IBrowsingSorter sorter)
        {
            /**
             * In your derived method you will return a well-filled browsable-collection.
             * This method normally is only implemented in the OnlineOnlyTagTableExtensionService.
             */
            return new BrowsableCollection();
        }

        /// <summary>
        /// The name of the parent-relation, for which the Online-only
        /// browsing is supported.
        /// </summary>
        protected virtual IEnumerable<string> GetOnlineOnlyParentRelations()
        {
            // With no relations declared by default, the base class never matches a relation name
            // in GetChildren.
            return Array.Empty<string>();
        }

        protected virtual IEnumerable<string> GetOnlineOnlyChildrenRelations()
        {
            return Array.Empty<string>();
        }
    }

    /// <summary>
    /// ObjectExtensionService for getting the online-only (downloaded) tag tables inside of this
    /// </summary>
    internal class OnlineOnlyTagTableExtensionService : OnlineOnlyObjectExtensionServiceBase, IGenericBrowserBrowsingExtension
    {
        /// <summary>
        /// Every call creates a new observer for the controller target and navigation object and
        /// wraps it, together with its current objects for the given filter, in the returned
        /// collection.
        /// </summary>
        protected override IBrowsableCollection GetCurrentOnlineOnlyObjects(IWorkingContext workingContext, ICoreObject controllerTarget, ICoreObject navCoreObj, IBrowsingFilter filter, IBrowsingSorter sorter)
        {
            var observer = OnlineOnlyObjectsObserver.CreateForTagTables(workingContext, controllerTarget, navCoreObj);
            return new OnlineOnlyBrowsableCollection(observer, observer.GetCurrentOnlineOnlyObjects(filter), sorter, filter);
        }

        protected override IEnumerable<string> GetOnlineOnlyParentRelations()
        {
            // GetChildren compares relation names case-insensitively, so any casing of these names
            // matches.
            return new string[] { "OnlineOnlyParent" };
        }

        protected override IEnumerable<string> GetOnlineOnlyChildrenRelations()
        {
            return new string[] { "TagTableOnlineOnlyChildren" };
        }
    }
}
