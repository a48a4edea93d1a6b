/*
 * Exposes the Version of an IPdsFile as a read-only string property for data-bound browsing. The
 * adapter keeps only the file reference and reads Version from it on each get, so no value is
 * cached here. Both ways of writing throw InvalidOperationException.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;
using System;
using System.ComponentModel;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>
    /// This is the PropertyAdater for the Saved Version of Fwc File Object.
    /// </summary>
    internal class BackupVersionPropertyAdapter : IPropertyAdapter
    {
        #region Constructor

        /// <summary>
        /// Creates an instance of this class
        /// </summary>
        public BackupVersionPropertyAdapter(IPdsFile file)
        {
            // The file is stored without a null check, so a null file fails only later, when
            // PropertyValue is read.
            m_file = file;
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
            // A fixed key that names this property to the browsing framework; it is the same for
            // every file.
            get { return "Siemens.Welrator.Hmi.Transfer.Browsing.BackupVersion.Name"; }
        }

        object IPropertyAdapter.PropertyOwner
        {
            get { return m_file; }
        }

        System.Type IPropertyAdapter.PropertyType
        {
            get { return typeof(string); }
        }

        object IPropertyAdapter.PropertyValue
        {
            get { return m_file.Version; }
            // Writing through this setter or through SetValueWithoutCommand throws
            // InvalidOperationException, which matches ReadOnly returning true.
            set { throw new InvalidOperationException("This is a readonly PA!"); }
        }

        bool IPropertyAdapter.ReadOnly
        {
            get { return true; }
        }

        void IPropertyAdapter.SetValueWithoutCommand(object value)
        {
            throw new System.InvalidOperationException("This is a readonly PA!");
        }

        TypeConverter IPropertyAdapter.TypeConverter
        {
            // A plain string converter is used because the value is handled as text, and
            // TypeEditor supplies no custom editor.
            get { return TypeDescriptor.GetConverter(typeof(string)); }
        }

        System.Object IPropertyAdapter.TypeEditor
        {
            get { return null; }
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            // No services are offered, so every service type yields null.
            return null;
        }
        #endregion

        #region Private Members

        /// <summary>
        /// This is a reference to the PdsFile Object owning this PA.
        /// </summary>
        private IPdsFile m_file;

        private EventHandler<PropertyAdapterUpdateEventArgs> m_propChangedHandler;

        #endregion
    }
}
