using Siemens.Automation.Basics.DataBinding;
using System;
using System.ComponentModel;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    /// <summary>
    /// This class return simply a constant string. The value is read only and
    /// can't be modified.
    /// </summary>
    internal class FixedStringValue : IPropertyAdapter, IServiceProvider
    {
        /// <summary>
        /// Returns always the string we get in the constructor.
        /// </summary>
        /// <param name="stringToReturn"></param>
        public FixedStringValue(string stringToReturn)
        {
            // A null string is kept as is and returned as the value.
            m_FixedString = stringToReturn;
        }

        /// <summary>
        /// Returns always the string we get in the constructor.
        /// </summary>
        public object PropertyValue { get => m_FixedString; set => SetValueWithoutCommand(value); }

        /// <summary>
        /// Always null; the value can't be edited.
        /// </summary>
        public object TypeEditor
        {
            get { return null; }
        }

        #region IServiceProvider

        /// <summary>
        /// Public, so it can be called without casting to IServiceProvider. Returns this for
        /// IPropertyAdapter and IPropertyAdapterExtend and null otherwise.
        /// </summary>
        public object GetService(Type serviceType)
        {
            if (null == serviceType)
            {
                throw new ArgumentNullException("serviceType", "The parameter must not be NULL!");
            }
            if (serviceType == typeof(IPropertyAdapter) || serviceType == typeof(IPropertyAdapterExtend))
            {
                return this;
            }
            return null;
        }

        #endregion

        #region IPropertyAdapter Members

        public bool Browsable
        {
            get { return false; }
        }

        public bool Enable
        {
            get { return true; }
        }

        /// <summary>
        /// The value never changes, so handlers are dropped and the event never fires. Removing a
        /// handler that was never added does nothing.
        /// </summary>
        public virtual event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Every instance reports the same name, so PropertyName can't tell them apart. It also
        /// appears in the read-only exception text.
        /// </summary>
        public string PropertyName
        {
            get { return "FixedStringValue"; }
        }

        public object PropertyOwner
        {
            get { return null; }
        }

        public Type PropertyType
        {
            get { return typeof(string); }
        }

        public bool ReadOnly
        {
            get { return true; }
        }

        /// <summary>
        /// Always throws. The PropertyValue setter routes here too.
        /// </summary>
        public void SetValueWithoutCommand(object value)
        {
            throw new BlockLogicException("Property " + PropertyName + " can't be modified - read only");
        }

        public TypeConverter TypeConverter
        {
            get { return TypeDescriptor.GetConverter(typeof(string)); }
        }

        #endregion

        private readonly string m_FixedString;
    }
}
