/*
 * Supplies extra browse relations for units in online mode. A parent relation request returns the
 * object's parent directly when it is in life list or card reader scope. Otherwise it returns the
 * offline counterpart found by the working context's online service. Any other relation yields the
 * online-only objects below the object, gathered by an observer for its controller target. Both
 * entry points look only at the first relation name, and failed lookups end in an empty
 * collection. The three facades come in through the constructor and are kept for the object's
 * lifetime.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.IdentManager.ProgrammingEngine;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online;
using Siemens.Welrator.PlcLanguages.Language.Model.Blocks;
using Siemens.Welrator.PlcLanguages.Library;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.Lang.ProgUnit.Online.OnlineServices
{
    internal class OnlineUnitBrowsingExtension : IGenericBrowserBrowsingExtension
    {
        private readonly IIecplFacade m_IecplFacadeAccessor;
        private readonly ICoreExtensionFacade m_CoreExtensionAccessor;
        private readonly IWorkingContextExtensionFacade m_WorkingContextAccessor;

        /// <summary>
        /// All three facades are required, and a null argument throws ArgumentNullException naming
        /// it. This lets the other methods use the fields without checking them.
        /// </summary>
        public OnlineUnitBrowsingExtension(IIecplFacade iecplFacadeAccessor, ICoreExtensionFacade coreExtensionAccessor, IWorkingContextExtensionFacade workingContextAccessor)
        {
            if (iecplFacadeAccessor == null)
                throw new ArgumentNullException("iecplFacadeAccessor");
            if (coreExtensionAccessor == null)
                throw new ArgumentNullException("coreExtensionAccessor");
            if (workingContextAccessor == null)
                throw new ArgumentNullException("workingContextAccessor");
            m_IecplFacadeAccessor = iecplFacadeAccessor;
            m_CoreExtensionAccessor = coreExtensionAccessor;
            m_WorkingContextAccessor = workingContextAccessor;
        }

        #region IGenericBrowserBrowsingExtension Members

        public Siemens.Automation.Basics.Browsing.IBrowsableCollection GetAdditionalChildren(Siemens.Automation.Basics.Browsing.IBrowsable navigationObject, string[] relationNames, Siemens.Automation.Basics.Browsing.IBrowsingFilter filter, Siemens.Automation.Basics.Browsing.IBrowsingSorter sorter, Siemens.Automation.Basics.Browsing.IBrowsableCollection targetCollection)
        {
            // A null or empty relation array returns an empty collection. Only the first name is
            // read, in line with SupportsMultiRelationQuery returning false.
            if (relationNames == null || relationNames.Length < 1)
                return new Siemens.Automation.Basics.Browsing.BrowsableCollection();
            string relationName = relationNames[0];
            if (OnlineOnlyParent == relationName)
            {
                return GetParentRelationCollection(navigationObject);
            }
            else
            {
                // Relations other than the parent relation add no children here. An empty
                // collection is returned, using the target collection's behavior when one is given
                // and the default behavior otherwise.
                BrowsableCollectionBehavior behavior = targetCollection == null
                                                          ? default(BrowsableCollectionBehavior)
                                                          : targetCollection.Behavior;
                return new BrowsableCollection(behavior);
            }
        }

        public Siemens.Automation.Basics.Browsing.IBrowsableCollection GetChildren(Siemens.Automation.Basics.Browsing.IBrowsable navigationObject, string[] relationNames, Siemens.Automation.Basics.Browsing.IBrowsingFilter filter, Siemens.Automation.Basics.Browsing.IBrowsingSorter sorter, Siemens.Automation.Basics.Browsing.BrowsableCollectionBehavior collectionBehavior)
        {
            // Same guard as GetAdditionalChildren. Unlike it, a non-parent relation returns the
            // online-only children, and collectionBehavior is not passed on.
            if (relationNames == null || relationNames.Length < 1)
                return new Siemens.Automation.Basics.Browsing.BrowsableCollection();
            string relationName = relationNames[0];
            if (OnlineOnlyParent == relationName)
            {
                return GetParentRelationCollection(navigationObject);
            }
            else
            {
                return GetChildRelationCollection(navigationObject, filter, sorter);
            }
        }

        /// <summary>
        /// Returns whether the extension supports multi-relation queries for GetAdditionalChildren
        /// </summary>
        public bool SupportsMultiRelationQuery
        {
            get { return false; }
        }

        #endregion
        /// <summary>
        /// Compared with the == operator, so the relation name must match exactly, including case.
        /// </summary>
        public const string OnlineOnlyParent = "OnlineOnlyParent";

        private Siemens.Automation.Basics.Browsing.IBrowsableCollection GetChildRelationCollection(Siemens.Automation.Basics.Browsing.IBrowsable navigationObject, Siemens.Automation.Basics.Browsing.IBrowsingFilter filter, Siemens.Automation.Basics.Browsing.IBrowsingSorter sorter)
        {
            // The delegate handed to the facade resolves a controller target from a domain
            // context's model parent. It returns null when the context is null.
            ICoreObject controllerTarget = m_IecplFacadeAccessor.GetControllerTarget(navigationObject, new Func<IDomainContext, ICoreObject>(delegate(IDomainContext domainContext)
                {
                    if (domainContext != null)
                    {
                        IBrowsable modelParent = domainContext.ModelParent;
                        return m_IecplFacadeAccessor.GetControllerTarget(modelParent);
                    }
                    return null;
                }
            ));

            if (controllerTarget == null)
            {
                return new BrowsableCollection();
            }

            // Children need the controller target, the navigation object's core object and the
            // target's working context. If any of the three is missing, the result is an empty
            // collection.
            ICoreObject coreObject = m_IecplFacadeAccessor.GetCoreObjectFromBrowsable(navigationObject, true);
            if (coreObject == null)
            {
                return new BrowsableCollection();
            }

            IWorkingContext iworkingContext = m_CoreExtensionAccessor.GetWorkingContext(controllerTarget);
            if (iworkingContext == null)
            {
                return new BrowsableCollection();
            }

            return GetOnlineOnlyCollection(iworkingContext, controllerTarget, coreObject, filter, sorter);
        }

        /// <summary>
        /// Virtual so a derived class can supply its own collection. A new observer is created on
        /// each call for units of the controller target below the navigation object. Its current
        /// objects, filtered, seed the collection, which also receives the observer. The filter and
        /// sorter are applied again after construction.
        /// </summary>
        protected virtual IBrowsableCollection GetOnlineOnlyCollection(IWorkingContext workingContext,
                                                                       ICoreObject controllerTarget,
                                                                       ICoreObject navigationCoreObject,
                                                                       IBrowsingFilter filter,
                                                                       IBrowsingSorter sorter)
        {
            OnlineOnlyObjectsObserver onlineOnlyObjectsObserver =
                OnlineOnlyObjectsObserver.CreateForUnits(workingContext, controllerTarget, navigationCoreObject);

            var currentOnlineOnlyObjects = onlineOnlyObjectsObserver.GetCurrentOnlineOnlyObjects(filter);
            var onlineOnlyBrowsableCollection = new OnlineOnlyBrowsableCollection(onlineOnlyObjectsObserver, currentOnlineOnlyObjects, sorter, filter);
            onlineOnlyBrowsableCollection.ApplyFilter(filter);
            onlineOnlyBrowsableCollection.ApplySorter(sorter);
            return onlineOnlyBrowsableCollection;
        }

        private Siemens.Automation.Basics.Browsing.IBrowsableCollection GetParentRelationCollection(Siemens.Automation.Basics.Browsing.IBrowsable navigationObject)
        {
            // Accepts either a core object directly or a browsable that provides one as a service.
            var coreObject = navigationObject as ICoreObject ?? navigationObject.GetService<ICoreObject>();
            if (coreObject == null)
            {
                return new BrowsableCollection();
            }
            var parent = coreObject.GetParent();
            if (parent == null)
            {
                return new BrowsableCollection();
            }

            // Life list and card reader parents are returned as they are, with no offline lookup.
            if (m_IecplFacadeAccessor.IsScopeLifeList(parent) || m_IecplFacadeAccessor.IsScopeCardReader(parent))
            {
                return new BrowsableCollection(new List<IBrowsable> { parent as IBrowsable });
            }

            // Otherwise the parent is mapped to its offline object. If there is no online service
            // or no offline match, the result is an empty collection.
            var onlineService = OnlineServiceFromObject(parent);
            var offlineParent = onlineService != null ? onlineService.FindOfflineObject(parent) : null;
            if (offlineParent != null)
            {
                return new BrowsableCollection(new List<IBrowsable> { offlineParent as IBrowsable });
            }

            return new BrowsableCollection();
        }

        private Welrator.PlcLanguages.Online.ISplOnlineService OnlineServiceFromObject(ICoreObject coreObject)
        {
            var workingContext = m_CoreExtensionAccessor.GetWorkingContext(coreObject);

            // A detached or detaching working context yields no service, so no offline lookup is
            // attempted in that state.
            if (workingContext.IsDetached || workingContext.IsDetaching)
            {
                return null;
            }
            return m_WorkingContextAccessor.GetCommonService<Welrator.PlcLanguages.Online.ISplOnlineService>(workingContext);
        }
    }
}
