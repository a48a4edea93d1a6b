/*
 * Supplies the icon of a browsable object as a read-only ImageResource property. The caller passes
 * in both the owner and the property name, so one class serves several names; the two public
 * constants are names offered for that. Each read asks the owner for its icon again, and writes
 * throw InvalidOperationException.
 */
using System;
using System.ComponentModel;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Resources;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>
    /// This is a PropertyAdapter which provides an Icon
    /// </summary>
    internal class IconPropertyAdapter : IPropertyAdapter
    {
        #region Constructor

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="owner">Object to be browsed</param>
        public IconPropertyAdapter(IBrowsableTypeInfo owner, string propertyName)
        {
            // Neither argument is checked for null, so a null owner fails only when PropertyValue
            // is read.
            PropertyOwner = owner;
            PropertyName = propertyName;
        }

        #endregion

        #region IPropertyAdapter Members

        bool IPropertyAdapter.Browsable
        {
            get { return true; }
        }

        bool IPropertyAdapter.Enable
        {
            get { return true; }
        }

        event EventHandler<PropertyAdapterUpdateEventArgs> IPropertyAdapter.PropertyChanged
        {
            add
            {
                m_propChangedHandler += value;
            }
            remove
            {
                m_propChangedHandler -= value;
            }
        }

        string IPropertyAdapter.PropertyName
        {
            // Returns whatever name the constructor received, rather than a fixed key.
            get { return PropertyName; }
        }

        object IPropertyAdapter.PropertyOwner
        {
            get { return PropertyOwner; }
        }

        System.Type IPropertyAdapter.PropertyType
        {
            get { return typeof(ImageResource); }
        }

        object IPropertyAdapter.PropertyValue
        {
            // GetIcon is called on every get, and no icon is cached in the adapter.
            get { return PropertyOwner.GetIcon(); }
            set { throw new InvalidOperationException("This is a readonly PA!"); }
        }

        bool IPropertyAdapter.ReadOnly
        {
            get { return true; }
        }

        void IPropertyAdapter.SetValueWithoutCommand(object value)
        {
            // Writing without a command is refused in the same way as the setter.
            throw new System.InvalidOperationException("This is a readonly PA!");
        }

        TypeConverter IPropertyAdapter.TypeConverter
        {
            // The converter matches PropertyType, since both are based on ImageResource.
            get { return TypeDescriptor.GetConverter(typeof(ImageResource)); }
        }

        System.Object IPropertyAdapter.TypeEditor
        {
            get { return null; }
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            // No services are provided for any type.
            return null;
        }

        #endregion

        #region Public Constants

        /// <summary>
        /// name of the propertyadapter for the iconname
        /// </summary>
        public const string IconPropertyName = "Icon";

        /// <summary>
        /// name of the propertyadapter for the final iconname
        /// </summary>
        public const string FinalIconPropertyName = "FinalIcon";

        #endregion

        #region Properties

        /// <summary>
        /// Property name
        /// </summary>
        private string PropertyName { get; set; }

        /// <summary>
        /// Property owner
        /// </summary>
        private IBrowsableTypeInfo PropertyOwner { get; set; }

        #endregion

        /// <summary>
        /// Holds the combined PropertyChanged subscribers that the explicit event accessors add and
        /// remove.
        /// </summary>
        private EventHandler<PropertyAdapterUpdateEventArgs> m_propChangedHandler;
    }
}
