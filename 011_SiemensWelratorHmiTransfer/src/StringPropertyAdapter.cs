using System;
using System.ComponentModel;
using Siemens.Automation.Basics.DataBinding;
namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// The property adapter for a value of type string.
    /// </summary>
    internal partial class StringPropertyAdapter : IPropertyAdapter
    {
        #region member

        /// <summary>
        /// The value of the property wrapped by the property adapter.
        /// </summary>
        private string m_propertyValue;
        #endregion// member

        /// <summary>
        /// Initializes a new instance of the <see cref="StringPropertyAdapter" /> class.
        /// </summary>
        /// <param name="propertyOwner">The property owner.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="readOnly">If true the property is readonly.</param>
        public StringPropertyAdapter(IMaintenanceData propertyOwner,
            string propertyName, string propertyValue, bool readOnly = false)
        {
            this.PropertyOwner = propertyOwner;
            this.PropertyName = propertyName;
            this.ReadOnly = readOnly;
            // The value is set through the property rather than the field, so the constructor
            // argument goes through the same conversion as later assignments.
            this.PropertyValue = propertyValue;
        }

        /// <summary>
        /// Adds or removes an event handler for the PropertyChanged event.
        /// </summary>
        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        /// <summary>
        /// Gets / sets the property value that is wrapped.
        /// </summary>
        /// <value>The property value.</value>
        public object PropertyValue
        {
            get
            {
                return this.m_propertyValue;
            }
            set
            {
                // Convert.ToString turns null into an empty string and other values into their
                // string form. After any assignment the stored value is therefore never null. For
                // example, assigning null yields "" and assigning 42 yields "42".
                this.m_propertyValue = Convert.ToString(value);
            }
        }

        /// <summary>
        /// Gets the type of the property.
        /// </summary>
        /// <value>The type of the property.</value>
        public Type PropertyType
        {
            get
            {
                return typeof(string);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is browsable.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is browsable; otherwise, <c>false</c>.
        /// </value>
        public bool Browsable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets The object that owns the property.
        /// </summary>
        /// <value>The property owner.</value>
        public object PropertyOwner
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets The name of the property.
        /// </summary>
        /// <value>The name of the property.</value>
        public string PropertyName
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a value indicating whether [read only].
        /// </summary>
        /// <value><c>true</c> if [read only]; otherwise, <c>false</c>.</value>
        public bool ReadOnly
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a converter that is used to display the property and provide a drop-down list.
        /// </summary>
        /// <value>
        /// The type converter that is used to display and browse the property
        /// as editable text and/or in a cycled list.
        /// </value>
        public TypeConverter TypeConverter
        {
            get
            {
                // No converter or editor is offered. The grid is left to use whatever it does by
                // default for a string property.
                return null;
            }
        }

        /// <summary>
        /// Gets the type editor.
        /// </summary>
        /// <value>The type editor.</value>
        public object TypeEditor
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is enable.
        /// </summary>
        /// <value><c>true</c> if the adapter is enabled; otherwise, <c>false</c>.</value>
        public virtual bool Enable
        {
            get
            {
                // Derived validator adapters override this and report false.
                return true;
            }
        }

        /// <summary>
        /// Gets the custom service implementation for the specified type.
        /// </summary>
        /// <param name="serviceType">The custom service type.</param>
        /// <returns>A pointer to the service implementation or null.</returns>
        public virtual object GetService(Type serviceType)
        {
            // No custom services are offered here. Validator adapters override this to hand
            // themselves out.
            return null;
        }
    }
}
