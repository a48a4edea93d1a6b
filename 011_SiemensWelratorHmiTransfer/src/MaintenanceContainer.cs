using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.Transfer.Resources;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// A collection of property adapters which will be displayed in a propertygrid and managed by the property manager framework.
    /// </summary>
    internal class MaintenanceContainer : IPropertyContainer
    {
        /// <summary>
        /// The LogicalObject which will be wrapped.
        /// </summary>
        private readonly IMaintenanceData maintenanceData;

        /// <summary>
        /// A list of all property names.
        /// </summary>
        private IList<string> properties;

        /// <summary>
        /// This is filled with all property adapters.
        /// </summary>
        private IDictionary<string, IPropertyAdapter> propertyAdapters;

        /// <summary>
        /// Initializes a new instance of the <see cref="MaintenanceContainer"/> class.
        /// </summary>
        /// <param name="maintenanceData">The maintenance data.</param>
        public MaintenanceContainer(IMaintenanceData maintenanceData)
        {
            this.maintenanceData = maintenanceData;
        }

        /// <summary>
        /// Occurs when the object changed.
        /// </summary>
        /// <remarks>
        /// Registering to this event is not neccessary because IPropertyAdapter has already this event.
        /// It is implemented because we need more detailed objetChanged events.
        /// The objectchanged event of IPropertyAdapter would not solve all our problems in the past.
        /// </remarks>
        public event EventHandler ObjectChanged;

        /// <summary>
        /// Gets a property-names which will be linked to the adapters.
        /// </summary>
        /// <value>The Properties.</value>
        public IList<string> Properties
        {
            get
            {
                // The name list is built once from the adapter keys. It follows the dictionary's
                // enumeration order, and adapters added later are not reflected.
                return this.properties ?? (this.properties = this.DoGetProperties());
            }
        }

        /// <summary>
        /// Gets the adapters.
        /// </summary>
        /// <value>The adapters.</value>
        private IDictionary<string, IPropertyAdapter> Adapters
        {
            get
            {
                // The factory runs once per container, on the first read of either Properties or
                // an indexer lookup.
                return this.propertyAdapters ?? (this.propertyAdapters = this.DoGetPropertyAdapters());
            }
        }

        /// <summary>
        /// Gets the <see cref="IPropertyAdapter" /> instance with the specified name.
        /// </summary>
        public IPropertyAdapter this[string name]
        {
            get
            {
                var result = default(IPropertyAdapter);
                // A missing name and a name mapped to a null adapter both return null, so callers
                // cannot tell them apart.
                if (this.Adapters.TryGetValue(name, out result) && result != null)
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Returns the custom service implementation for the specified type.
        /// </summary>
        /// <param name="serviceType">The custom service type.</param>
        /// <returns>A pointer to the service implementation or null.</returns>
        public object GetService(Type serviceType)
        {
            // The container answers for both service types with itself. Any other type returns
            // null.
            if (serviceType == typeof(IPropertyContainer) || serviceType == typeof(IPropertyContainerMerger))
            {
                return this;
            }

            return null;
        }

        /// <summary>
        /// Gets the properties.
        /// </summary>
        /// <returns>A collection of property names.</returns>
        private IList<string> DoGetProperties()
        {
            return this.Adapters.Keys.ToList<string>();
        }

        /// <summary>
        /// Gets the property adapters.
        /// </summary>
        /// <returns>A collection of property adapters.</returns>
        /// <remarks>You can use this method too if you add other adapters without changes in the LogicalFactory.</remarks>
        private IDictionary<string, IPropertyAdapter> DoGetPropertyAdapters()
        {
            // The adapter set depends only on the maintenance data given at construction.
            return new PropertyAdapterFactory(maintenanceData).CreatePropertyAdapters();
        }
    }
}
