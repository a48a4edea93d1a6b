/*
 * Exposes a fixed set of named property adapters for a unit's business object. Each adapter is
 * built by a virtual factory method when first requested. Four of the five names are cached, while
 * the extra icon adapter is rebuilt on each request. No adapter is returned while the business
 * object is unset, and the compare state adapter is withheld while the object's persistence is
 * read-only. The business object comes from the constructor or from the
 * IBusinessLogicObject.CoreObject setter.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Lang.Common.Toolbox;
using Siemens.Welrator.Lang.ProgUnit;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.Lang.ProgUnit.PropertyAdapter
{
    /// <summary>
    /// Implementation of the PropertyContainerExtender for units.
    /// </summary>
    internal class UnitPropertyContainerExtender : AbstractDlc, IPropertyContainerExtender, IBusinessLogicObject
    {
        /// <summary>
        /// Names reported by Properties. The indexer matches four of them case-insensitively, but
        /// ExtraIcon only with exact case.
        /// </summary>
        private readonly List<string> m_Adapters;
        private ICoreObject m_BusinessObject;

        /// <summary>
        /// Keyed by the name exactly as requested, using the dictionary's default case-sensitive
        /// comparer. For example, IECPLCompareResult and iecplcompareresult both match the same
        /// branch, but each gets its own cached adapter.
        /// </summary>
        private readonly IDictionary<string, IPropertyAdapter> m_AdapterCache;

        private readonly ICoreExtensionFacade m_CoreExtensionAccessor = CoreExtensionFacade.Instance;

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public UnitPropertyContainerExtender()
        {
            m_AdapterCache = new Dictionary<string, IPropertyAdapter>();
            m_Adapters = new List<string>
            {
                "IECPLCompareResult",
                "OnlineOwnCompareState",
                "ExtraIcon",
                "Siemens.Welrator.Lang.ProgUnit.UnitNameExtension",
                "Siemens.Welrator.Lang.ProgUnit.OldNamespace"
            };
        }

        /// <summary>
        /// Constructor providing the business object.
        /// </summary>
        /// <param name="businessObject">The business object.</param>
        public UnitPropertyContainerExtender(ICoreObject businessObject)
            : this()
        {
            // Chains to the default constructor so the name list and cache exist before the object
            // is stored.
            m_BusinessObject = businessObject;
        }

        #endregion

        #region ICoreServiceProvider Members

        IPropertyAdapter IPropertyContainerExtender.this[string name]
        {
            get
            {
                // A null name throws. An unknown name, or any name while no business object is
                // set, returns null.
                if (name == null)
                    throw new ArgumentNullException("name");
                IPropertyAdapter adapter = null;
                if (m_BusinessObject != null)
                {
                    if (name.Equals("IECPLCompareResult", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (!m_AdapterCache.TryGetValue(name, out adapter))
                        {
                            adapter = CreateIecplCompareResultPropertyAdapter();
                            m_AdapterCache.Add(name, adapter);
                        }
                    }
                    else if (name.Equals("OnlineOwnCompareState", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // While persistence is read-only, null is returned and nothing is cached,
                        // so the check runs again on the next request.
                        if (m_BusinessObject.Persistence.IsReadOnly == false)
                        {
                            if (!m_AdapterCache.TryGetValue(name, out adapter))
                            {
                                adapter = CreateOnlineOwnCompareStatePropertyAdapter();
                                m_AdapterCache.Add(name, adapter);
                            }
                        }
                    }
                    else if (name.Equals("Siemens.Welrator.Lang.ProgUnit.UnitNameExtension", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (!m_AdapterCache.TryGetValue(name, out adapter))
                        {
                            adapter = CreateUnitNameExtensionPropertyAdapter();
                            m_AdapterCache.Add(name, adapter);
                        }
                    }
                    else if (string.Equals(name, "ExtraIcon"))
                    {
                        // Not cached: each request builds a new adapter and looks up its services
                        // again.
                        adapter = CreateExtraIconPropertyAdapter();
                    }
                    else if (name.Equals("Siemens.Welrator.Lang.ProgUnit.OldNamespace", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (!m_AdapterCache.TryGetValue(name, out adapter))
                        {
                            adapter = CreateUnitOldNamespacePropertyAdapter();
                            m_AdapterCache.Add(name, adapter);
                        }
                    }
                }
                return adapter;
            }
        }

        IList<string> IPropertyContainerExtender.Properties
        {
            // A copy is returned, so callers cannot change the list the extender reports.
            get { return new List<string>(m_Adapters); }
        }

        #endregion

        #region IBusinessLogicObject Members

        public event EventHandler ObjectChanged;

        ICoreObject IBusinessLogicObject.CoreObject
        {
            get
            {
                return m_BusinessObject;
            }
            set
            {
                // Replacing the object does not clear the cache, so adapters already created keep
                // the object they were built with.
                m_BusinessObject = value;
            }
        }

        #endregion

        #region Factory Methods for Adapters

        internal virtual IPropertyAdapter CreateIecplCompareResultPropertyAdapter()
        {
            return new PropertyAdapterIECPLCompareResult(m_BusinessObject);
        }

        /// <summary>
        /// Factory method for online own compare state property adapter
        /// </summary>
        internal virtual IPropertyAdapter CreateOnlineOwnCompareStatePropertyAdapter()
        {
            // The summary state adapter needs the business object as a browsable. The explicit
            // cast throws if the object is not one.
            return new OnlineOwnCompareStatePropertyAdapter("OnlineOwnCompareState", m_BusinessObject, new PropertyAdapterSummaryState((Automation.Basics.Browsing.IBrowsable)m_BusinessObject), m_CoreExtensionAccessor);
        }

        /// <summary>
        /// Factory method for unit name extension property adapter
        /// </summary>
        internal virtual IPropertyAdapter CreateUnitNameExtensionPropertyAdapter()
        {
            // The unit service is looked up from the business object at creation time and passed
            // on as found.
            DOLInternal.ISplSwUnit unit = m_CoreExtensionAccessor.GetUnitService<ISplSwUnit>(m_BusinessObject);
            return new UnitNameExtensionPropertyAdapter(unit);
        }

        internal virtual IPropertyAdapter CreateUnitOldNamespacePropertyAdapter()
        {
            DOLInternal.ISplSwUnit unit = m_CoreExtensionAccessor.GetUnitService<ISplSwUnit>(m_BusinessObject);
            return new UnitPropertyAdapterOldNamespace(unit);
        }

        internal virtual IPropertyAdapter CreateExtraIconPropertyAdapter()
        {
            // The release management service comes from the object's working context, the feedback
            // service is loaded as a DLC by name, and the target info container comes from the
            // target info cache service. All three go to the new adapter along with the object.
            var workingContext = m_BusinessObject.GetWorkingContext();

            var commonService = WorkingContextExtensionFacade.Instance.GetCommonService<Automation.CommonServices.ReleaseManagement.IReleaseManagementService>(workingContext);

            var feedbackService = m_BusinessObject.LoadDlc<Automation.CommonServices.IFeedbackService>("Siemens.Automation.CommonServices.FeedbackService");
            var targetInfoContainer = m_BusinessObject.GetCommonService<Welrator.PlcLanguages.BlockLogic.ITargetInfoCache>().GetTargetInfoContainer(m_BusinessObject);

            return new UnitPropertyAdapterExtraIcon(m_BusinessObject, feedbackService, commonService, targetInfoContainer);
        }

        #endregion
    }
}
