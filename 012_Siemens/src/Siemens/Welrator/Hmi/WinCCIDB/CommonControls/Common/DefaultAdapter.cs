using System;
using System.Globalization;
using System.ComponentModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics.DataBinding;


namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// DefaultAdapter is the base class to provide default values for the adapter classes.
    /// </summary>
    public class DefaultAdapter : IPropertyAdapter, IPropertyValidateValue
    {
        /// <summary>
        /// Stays null until a subclass assigns CoreObject; nothing in this class reads it.
        /// </summary>
        private ICoreObject m_CoreObject = null;

        /// <summary>
        /// Gets or sets core object of the editor
        /// </summary>
        /// <returns>Core object of the editor</returns>
        protected ICoreObject CoreObject
        {
            get
            {
                return this.m_CoreObject;
            }
            set
            {
                this.m_CoreObject = value;
            }
        }

        /// <summary>
        /// Shows if a UI-element related to the adapter should be shown to the user let it visible.
        /// </summary>
        /// <remarks>If <see langword="true" /> is returned, a field to change the value will be 
        /// shown to the user, which needs the look and feel. Otherwise the UI-element has not
        /// to be viewed.</remarks>
        /// <value><see langword="true" /> if the so called profile attribute is readable.</value>
        /// <returns><see langword="true" /> of the UI element is visible.</returns>
        public virtual bool Browsable
        {
            get
            {
                // Visible by default; subclasses override this to hide the related UI element.
                return true;
            }
        }

        /// <summary>
        /// Gets the value indicating whether the control should be enabled
        /// </summary>
        /// <returns><see langword="true" /> if the control should be enabled</returns>
        public virtual bool Enable
        {
            get
            {
                // Enabled by default; subclasses override this to disable the control.
                return true;
            }
        }

        /// <summary>
        /// Occurs when the property value has changed.
        /// </summary>
        public virtual event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        /// <summary>
        /// Gets the name of the property binded by this adapter.
        /// </summary>
        /// <returns>The property name</returns>
        public virtual string PropertyName
        {
            get
            {
                // Defaults to the full runtime type name, so each subclass gets a distinct name
                // without overriding, e.g.
                // "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.DefaultAdapter" for this
                // class itself.
                return this.GetType().ToString();
            }
        }

        /// <summary>
        /// Gets the owner of the property binded by this adapter. Can return null.
        /// </summary>
        /// <returns>The property owner</returns>
        public virtual object PropertyOwner
        {
            get
            {
                // Null by default, so consumers of the adapter have to allow for a missing owner.
                return null;
            }
        }

        /// <summary>
        /// Gets the type of the property binded by this adapter
        /// </summary>
        /// <returns>The property type </returns>
        public virtual Type PropertyType
        {
            get
            {
                // String matches the empty string returned by PropertyValue; a subclass that
                // changes one should keep the other consistent.
                return typeof(string);
            }
        }

        /// <summary>
        /// Gets or sets the value of the property.
        /// </summary>
        /// <returns>The value of the property</returns>
        public virtual object PropertyValue
        {
            get
            {
                // The setter stores nothing, so a set followed by a get still yields string.Empty
                // unless a subclass overrides both accessors.
                return string.Empty;
            }
            set
            {
                //Note :- to comply with change tracker as well as notify the name of the adapters, no extra logic will be added as of now.
                if (this.PropertyChanged != null)
                {
                    // Raised on every set, even when the new value equals the old one; with no
                    // subscribers a set has no effect at all.
                    this.PropertyChanged.Invoke(this, new PropertyAdapterUpdateEventArgs(true, false));
                }
            }
        }

        /// <summary>
        /// Gets the value indicating whether the control data is read only or can be set.
        /// </summary>
        /// <value><see langword="true" /> if the profile attribute is read only.</value>
        /// <returns><see langword="true" /> if the control data is readonly</returns>
        public virtual bool ReadOnly
        {
            get
            {
                // Writable by default; subclasses override this to lock the value.
                return false;
            }
        }

        /// <summary>
        /// Sets the value without triggering change tracker logic.
        /// </summary>
        /// <param name="value">Value that needs to be set.</param>
        public virtual void SetValueWithoutCommand(object value)
        {
        }

        /// <summary>
        /// Gets the type converter to convert the boundary value to a string value.
        /// </summary>
        /// <value>If the bounded value is of "string" type and the UI control accepts only "string" no converter needed, therefore <see langword="null" /> is returned.</value>
        /// <returns>The value type converter.</returns>
        public virtual TypeConverter TypeConverter
        {
            get
            {
                // A new base TypeConverter is created on every read, and this getter never returns
                // null.
                return new TypeConverter();
            }
        }

        /// <summary>
        /// Gets the editor used for the value of the Boundary
        /// </summary>
        /// <value>if there is no special editor to edit the value of the property <see langword="null" /> is returned.</value>
        /// <returns>The editor.</returns>
        public virtual object TypeEditor
        {
            get
            {
                // Null by default, which means no special editor is offered for the value.
                return null;
            }
        }

        /// <summary>
        /// Gets a service object of the specified type.
        /// </summary>
        /// <param name="serviceType">An object that specifies the type of service object to get.</param>
        /// <returns>A service object of the same type like the provided parameter.Note that a service object is not a single instance of the provided type(like Singleton) rather it could be different instance on different times.</returns>
        public virtual object GetService(Type serviceType)
        {
            // Exact type match only, so the ValidateValue override below is found through this
            // service; any other requested type, including IPropertyAdapter, gets null.
            if (typeof(IPropertyValidateValue) == serviceType)
            {
                return this;
            }
            return null;
        }

        #region IPropertyValidateValue members

        /// <summary>
        /// Validates given boundary value
        /// </summary>
        /// <param name="inputValue">Value to be validated</param>
        /// <param name="typeContext">Instance of type context</param>
        /// <param name="cultureInfo">Instance of culture info</param>
        /// <param name="errorInfo">Instance of error info</param>
        /// <returns>true if valid else false</returns>
        public virtual bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            // Accepts every input, including null, and never writes to errorInfo; subclasses that
            // need checks must override this.
            return true;
        }

        #endregion // IPropertyValidateValue members
    }
}
