using System;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using System.Globalization;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using System.ComponentModel;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// Base Connection string class
    /// </summary>
    class BaseConnectionString : IPropertyAdapter, IServiceProvider, IPropertyValidateValue
    {
        /// <summary>
        /// Database provider consumer data
        /// </summary>
        protected IDatabaseProviderConsumerData ProviderConsumerData
        {
            get { return m_ProviderConsumerData; }
            set { m_ProviderConsumerData = value; }
        }

        /// <summary>
        /// Database provider consumer data
        /// </summary>
        IDatabaseProviderConsumerData m_ProviderConsumerData;

        #region IPropertyAdapter Members
        /// <summary>
        /// Whether it is Browsable or not : true or false
        /// </summary>
        public virtual bool Browsable
        {
            get { return true; }
        }

        /// <summary>
        /// Whether it is Enabled or not : true or false
        /// </summary>
        public virtual bool Enable
        {
            get { return true; }
        }

        /// <summary>
        /// Property changed event
        /// </summary>
        public virtual event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        /// <summary>
        /// Property name
        /// </summary>
        public virtual string PropertyName
        {
            get { return null; }
        }

        /// <summary>
        /// Property owner
        /// </summary>
        public virtual object PropertyOwner
        {
            get { return null; }
        }

        /// <summary>
        /// Property type
        /// </summary>
        public virtual System.Type PropertyType
        {
            get { return typeof(string); }
        }

        /// <summary>
        /// Property Value
        /// </summary>
        public virtual object PropertyValue
        {
            // The base getter always returns an empty string, and derived classes override it to
            // supply a real value.
            get { return string.Empty; }
            set
            {
                // The base setter does not store the value; it only raises PropertyChanged.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyAdapterUpdateEventArgs());
                }
            }
        }

        /// <summary>
        /// Whether it is read only or not : true or false
        /// </summary>
        public virtual bool ReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Sets value without command
        /// </summary>
        /// <param name="value">value to set</param>
        public virtual void SetValueWithoutCommand(object value)
        {
        }

        /// <summary>
        /// Type converter
        /// </summary>
        public virtual TypeConverter TypeConverter
        {
            // A plain TypeConverter is created on each access, so no standard values are offered
            // unless a derived class overrides this.
            get { return new TypeConverter(); }
        }

        /// <summary>
        /// Type Editor
        /// </summary>
        public virtual object TypeEditor
        {
            get { return null; }
        }
        #endregion

        #region IServiceProvider Members
        /// <summary>
        /// Returns the requested service
        /// </summary>
        /// <param name="serviceType">Type</param>
        /// <returns>Object</returns>
        public virtual object GetService(Type serviceType)
        {
            // Only IPropertyValidateValue is served, and this object itself is returned for it.
            if (serviceType == typeof(IPropertyValidateValue))
            {
                return this;
            }
            return null;
        }
        #endregion

        #region IPropertyValidateValue Members
        /// <summary>
        /// Validates the value
        /// </summary>
        /// <param name="inputValue">Input value to validate</param>
        /// <param name="typeContext">Object type descriptor context</param>
        /// <param name="cultureInfo">Culture info</param>
        /// <param name="errorInfo">Error Information storage</param>
        /// <returns>True</returns>
        public virtual bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext,
            CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            // Every value is accepted, and errorInfo is never filled in here.
            return true;
        }
        #endregion
    }
}
