namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    using System;
    using System.Collections.Generic;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Filter;
    using Siemens.Automation.ObjectFrame.Notification;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

    /// <summary>
    /// Provides the summary state adapters of the children of a core object.
    /// This class uses the services from core layer.
    /// </summary>
    class SummaryStateAdaptersProviderForCoreObject : ISummaryStateAdaptersProvider
    {
        internal const string OnlineOwnCompareStatePropertyAdapterName = "OnlineOwnCompareState";

        private EventHandler m_ChildCollectionChanged = null;

        private readonly IFolderCoreObjectChildCollectionObserver m_CollectionObserver;

        protected readonly ICoreObject m_Owner = null;

        protected readonly ICoreExtensionFacade m_CoreExtensionFacade;

        /// <summary>
        /// Initializes a new instance of the <see cref="SummaryStateAdaptersProviderForCoreObject"/> class.
        /// </summary>
        /// <param name="owner">The object the observer should get the information.</param>
        /// <param name="collectionObserver">thecollection observer to use.</param>
        /// <param name="coreExtensionFacade">Core extensions facade</param>
        public SummaryStateAdaptersProviderForCoreObject(ICoreObject owner, IFolderCoreObjectChildCollectionObserver collectionObserver, ICoreExtensionFacade coreExtensionFacade)
        {
            this.m_Owner = owner;
            this.m_CollectionObserver = collectionObserver;
            m_CoreExtensionFacade = coreExtensionFacade;
        }

        /// <summary>
        /// The adapters whose states make up the summary state; a plain object has no children. Folders and
        /// controller targets override this.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerable<Siemens.Automation.Basics.DataBinding.IPropertyAdapter> GetChildPropertyAdapters()
            => System.Linq.Enumerable.Empty<Siemens.Automation.Basics.DataBinding.IPropertyAdapter>();

        /// <inheritdoc/>
        event EventHandler ISummaryStateAdaptersProvider.ChildCollectionChanged
        {
            add
            {
                if (value == null)
                {
                    return;
                }

                // The check has to run before the handler is added, because afterwards the
                // delegate is never null.
                bool isFirstObserver = (this.m_ChildCollectionChanged == null);
                this.m_ChildCollectionChanged += value;
                if (isFirstObserver)
                {
                    // The collection observer is subscribed only while someone listens. Derived
                    // classes hook their own notifications through OnFirstObserverAttached.
                    this.m_CollectionObserver.ChildCollectionChanged += this.OnCollectionChanged;
                    this.OnFirstObserverAttached();
                }
            }

            remove
            {
                // Removing while no handler is subscribed returns early, so OnLastObserverDetached
                // cannot run twice.
                if ((value == null) || (this.m_ChildCollectionChanged == null))
                {
                    return;
                }

                this.m_ChildCollectionChanged -= value;
                bool isLastObserver = (this.m_ChildCollectionChanged == null);
                if (isLastObserver)
                {
                    this.m_CollectionObserver.ChildCollectionChanged -= this.OnCollectionChanged;
                    this.OnLastObserverDetached();
                }
            }
        }

        /// <summary>
        /// Register to needed notifications here.
        /// </summary>
        protected virtual void OnFirstObserverAttached()
        {
        }

        /// <summary>
        /// Deregister from notifications here.
        /// </summary>
        protected virtual void OnLastObserverDetached()
        {
        }

        /// <summary>
        /// Check if observer is attached
        /// </summary>
        protected bool IsObserverAttached { get { return m_ChildCollectionChanged != null; } }

        /// <summary>
        /// Generic function to get a list of <see cref="IPropertyAdapter"/> from a list of <see cref="ICoreObject"/>
        /// </summary>
        /// <param name="listOfObjectsToProcess">list of objects to process</param>
        /// <param name="propertyAdapterName">name of the adapter to look for</param>
        /// <returns>List of IPropertyAdapter matching to name</returns>
        protected IEnumerable<IPropertyAdapter> GetAdaptersFromChildren(IEnumerable<ICoreObject> listOfObjectsToProcess,
                                                                        string propertyAdapterName)
        {
            // A null input gives an empty list, never null. Children without the named adapter are
            // left out, so the result can be shorter than the input.
            var childPropertyAdapters = new List<IPropertyAdapter>();
            if (listOfObjectsToProcess == null)
            {
                return childPropertyAdapters;
            }

            childPropertyAdapters.Capacity = 8;

            foreach (ICoreObject model in listOfObjectsToProcess)
            {
                IPropertyAdapter summaryStateAdapterOnCoreObject = GetHostedOnlineOwnCompareStateAdapter(model, 
                                                                                                         propertyAdapterName);
                if (summaryStateAdapterOnCoreObject != null)
                {
                    childPropertyAdapters.Add(summaryStateAdapterOnCoreObject);
                }
            }

            return childPropertyAdapters;
        }

        /// <summary>
        /// Static function to get accessor <see cref="IPropertyAdapter"/> for a core object and one of its properties
        /// </summary>
        /// <param name="coreObject">Core Object to process</param>
        /// <param name="propertyAdapterName">name of the adapter to look for</param>
        /// <returns>IPropertyAdapter matching to name</returns>
        protected static IPropertyAdapter GetHostedOnlineOwnCompareStateAdapter(ICoreObject coreObject,
                                                                                string propertyAdapterName)
        {
            // Deleted objects, and objects still being deleted, yield no adapter. This stops their
            // stale compare state from being summarized.
            if ((coreObject == null) || coreObject.IsDeleted || coreObject.IsDeleting)
            {
                return null;
            }

            var serviceProvider = coreObject as IServiceProvider;
            var propertyContainer =
                serviceProvider != null
                    ? serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer
                    : null;
            if (propertyContainer == null)
            {
                return null;
            }

            // The adapter is looked up by name; a missing name yields whatever the container
            // returns for it.
            IPropertyAdapter summaryStateAdapterOnCoreObject = propertyContainer[propertyAdapterName];
            return summaryStateAdapterOnCoreObject;
        }

        /// <summary>
        /// This helper method triggers all subscriber of an state change event.
        /// </summary>
        protected void OnOnlineOnlysChanged()
        {
            if (this.m_ChildCollectionChanged != null)
            {
                this.m_ChildCollectionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// This helper method forwards the collection changed event, 
        /// if the changed folder is this instance's parent.
        /// </summary>
        /// <param name="sender">The object cauzing the event.</param>
        /// <param name="args">Additional information on the event.</param>
        private void OnCollectionChanged(object sender, FolderCoreObjectChildCollectionChangedEventArgs args)
        {
            // The observer reports changes for all folders; only changes to this owner's own child
            // collection are forwarded.
            if ((this.m_ChildCollectionChanged != null) && (args.ChangedFolderCoreObject == this.m_Owner))
            {
                this.m_ChildCollectionChanged(sender, args);
            }
        }
            
    }
}
