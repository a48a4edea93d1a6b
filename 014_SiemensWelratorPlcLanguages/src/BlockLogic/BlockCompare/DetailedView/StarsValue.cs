/*
 * Read-only string property adapter whose value is always the fixed text of five asterisks. It
 * hides itself from browsing, reports no owner or editor, never raises change events and rejects
 * every write with a BlockLogicException.
 */
using System;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    internal class StarsValue : IPropertyAdapter, IServiceProvider
    {
        public bool Browsable
        {
            get { return false; }
        }

        public bool Enable
        {
            get { return true; }
        }

        /// <summary>
        /// Add and remove do nothing because the value never changes; the event is virtual so a
        /// derived class can supply real notification.
        /// </summary>
        public virtual event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add { }
            remove { }
        }

        public string PropertyName
        {
            get { return "5Stars"; }
        }

        public object PropertyOwner
        {
            get { return null; }
        }

        public Type PropertyType
        {
            get { return typeof (String); }
        }

        public object PropertyValue
        {
            get { return "*****"; }
            // Setting the value goes through SetValueWithoutCommand and therefore always throws.
            set { SetValueWithoutCommand(value); }
        }

        public bool ReadOnly  // returning always true, as this value is static
        {
            get { return true; }
        }

        public void SetValueWithoutCommand(object value)
        {
            throw new BlockLogicException($@"Property {PropertyName} can't be modified - read only");
        }

        public System.ComponentModel.TypeConverter TypeConverter
        {
            get { return System.ComponentModel.TypeDescriptor.GetConverter(typeof (String)); }
        }

        public object TypeEditor
        {
            get { return null; }
        }

        public object GetService(Type serviceType)
        {
            if (null == serviceType)
            {
                throw new ArgumentNullException(nameof(serviceType), $@"The parameter must not be NULL!");
            }
            // Both the adapter interface and its extended variant resolve to this instance; any
            // other service type gets null.
            if (typeof(IPropertyAdapter) == serviceType
                || typeof(IPropertyAdapterExtend) == serviceType)
            {
                return this;
            }
            return null;
        }
    }
}
