/*
 * Hosts the online unit browsing extension as a DLC. After attach, it builds the inner extension
 * from the shared facade singletons and forwards each browsing call and the multi-relation flag to
 * it. GetService returns that inner extension for the browsing extension interface and null for
 * any other type. Calls must come after OnPostAttach, since the forwarding members use the field
 * it sets.
 */
using System;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Lang.Common.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.Lang.ProgUnit.Online.OnlineServices
{
    internal class OnlineUnitBrowsingExtensionDlc : AbstractDlc, System.IServiceProvider, IGenericBrowserBrowsingExtension
    {
        private IGenericBrowserBrowsingExtension m_OnlineUnitBrowsingExtension;

        protected override void OnPostAttach()
        {
            // Base attach runs first. The inner extension is then created from the singleton
            // facades each time this runs.
            base.OnPostAttach();
            IIecplFacade iecplFacadeAccessor = IecplUtilitiesFacade.Instance;
            ICoreExtensionFacade coreExtensionAccessor = CoreExtensionFacade.Instance;
            IWorkingContextExtensionFacade workingContextAccessor = WorkingContextExtensionFacade.Instance;
            m_OnlineUnitBrowsingExtension = new OnlineUnitBrowsingExtension(iecplFacadeAccessor, coreExtensionAccessor, workingContextAccessor);
        }

        public object GetService(Type serviceType)
        {
            // Only the browsing extension interface is served, and the caller receives the inner
            // instance rather than this wrapper.
            if (serviceType == typeof(IGenericBrowserBrowsingExtension))
            {
                return m_OnlineUnitBrowsingExtension;
            }
            return null;
        }

        #region IGenericBrowserBrowsingExtension Members

        public bool SupportsMultiRelationQuery
        {
            get
            {
                return m_OnlineUnitBrowsingExtension.SupportsMultiRelationQuery;
            }
        }

        public IBrowsableCollection GetAdditionalChildren(IBrowsable navigationObject, string[] relationNames, Siemens.Automation.Basics.Browsing.IBrowsingFilter filter, Siemens.Automation.Basics.Browsing.IBrowsingSorter sorter, IBrowsableCollection targetCollection)
        {
            return m_OnlineUnitBrowsingExtension.GetAdditionalChildren(navigationObject, relationNames, filter, sorter, targetCollection);
        }

        public IBrowsableCollection GetChildren(IBrowsable navigationObject, string[] relationNames, Siemens.Automation.Basics.Browsing.IBrowsingFilter filter, Siemens.Automation.Basics.Browsing.IBrowsingSorter sorter, BrowsableCollectionBehavior collectionBehavior)
        {
            return m_OnlineUnitBrowsingExtension.GetChildren(navigationObject, relationNames, filter, sorter, collectionBehavior);
        }

        #endregion
    }
}
