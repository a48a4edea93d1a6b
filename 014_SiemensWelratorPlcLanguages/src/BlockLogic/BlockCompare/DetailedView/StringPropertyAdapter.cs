/*
 * Read-only string property adapter that computes its value lazily from a supplied function and
 * caches the result. All members are implemented explicitly, so they are reachable only through
 * IPropertyAdapter or IServiceProvider. Writes throw NotImplementedException, and change
 * subscriptions are ignored.
 */
using System;
using System.ComponentModel;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    /// <summary>
    /// Implementation of the <see cref="IPropertyAdapter" /> interface to abstract
    /// different implementations of a text property.
    /// </summary>
    internal sealed class StringPropertyAdapter : IPropertyAdapter, IServiceProvider
    {
        public StringPropertyAdapter(string propertyName, Func<string> getPropertyValueFunc)
        {
            if (null == propertyName)
            {
                throw new ArgumentNullException(nameof(propertyName), $@"The parameter must not be NULL!");
            }
            if (null == getPropertyValueFunc)
            {
                throw new ArgumentNullException(nameof(getPropertyValueFunc), $@"The parameter must not be NULL!");
            }
            m_PropertyName = propertyName;
            m_GetPropertyValueFunc = getPropertyValueFunc;
        }

        bool IPropertyAdapter.Browsable => true;

        bool IPropertyAdapter.Enable => true;

        string IPropertyAdapter.PropertyName => m_PropertyName;

        object IPropertyAdapter.PropertyOwner => null;

        Type IPropertyAdapter.PropertyType => typeof(string);

        TypeConverter IPropertyAdapter.TypeConverter => null;

        bool IPropertyAdapter.ReadOnly => true;

        object IPropertyAdapter.TypeEditor => null;

        object IPropertyAdapter.PropertyValue
        {
            get
            {
                // The cache is checked against null: a non-null result is computed once and never
                // refreshed, while a function returning null is called again on every read.
                if (null == m_PropertyValueBackingField)
                {
                    m_PropertyValueBackingField = m_GetPropertyValueFunc();
                }
                // Null is reported as an empty string, so a function returning null yields ""
                // rather than null.
                return m_PropertyValueBackingField ?? "";
            }
            set => throw new NotImplementedException($@"The property {m_PropertyName} is read-only and must not be modified!");
        }
        event EventHandler<PropertyAdapterUpdateEventArgs> IPropertyAdapter.PropertyChanged
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Only a request for IPropertyAdapter returns this instance; every other type, including
        /// null, returns null without throwing.
        /// </summary>
        object IServiceProvider.GetService(Type serviceType)
        {
            if (typeof(IPropertyAdapter) != serviceType)
            {
                return null;
            }
            return this;
        }

        void IPropertyAdapter.SetValueWithoutCommand(object value)
        {
            throw new NotImplementedException($@"The property {m_PropertyName} is read-only and must not be modified!");
        }
        private string m_PropertyValueBackingField;
        private readonly Func<string> m_GetPropertyValueFunc;
        private readonly string m_PropertyName;
    }
}
