/*
 * Exposes the name of an IPdsFile as a string property that, unlike its sibling adapters, can be
 * written. The name is cached in m_fileName, which is computed from the owner's CurrentFile at
 * construction and again after every rename. Writing calls Rename on the owner, refreshes the
 * cache and raises PropertyChanged. The owner is also handed out as the IPropertyValidateValue
 * service.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;
using System;
using System.ComponentModel;
using System.IO;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>
    /// This is the PropertyAdater for the FileName of Fwc File Object.
    /// </summary>
    internal class FileNamePropertyAdapter : IPropertyAdapter
    {
        #region Constructor

        /// <summary>
        /// Creates an instance of this class
        /// </summary>
        public FileNamePropertyAdapter(IPdsFile owner, bool readOnly)
        {
            m_owner = owner;
            // This call must follow the assignment of m_owner, because SetFileName reads
            // m_owner.CurrentFile.
            SetFileName();
            // The flag is reported to the framework through ReadOnly and stays fixed for the
            // adapter's lifetime.
            m_readOnly = readOnly;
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
            get { return "Siemens.Welrator.Hmi.Transfer.Browsing.File.Name"; }
        }

        object IPropertyAdapter.PropertyOwner
        {
            get { return m_owner; }
        }

        System.Type IPropertyAdapter.PropertyType
        {
            get { return typeof(string); }
        }

        object IPropertyAdapter.PropertyValue
        {
            get { return m_fileName; }
            set
            {
                // A null value is rejected before any rename; any other object is converted with
                // ToString.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                m_owner.Rename(value.ToString());
                // The cache is rebuilt from CurrentFile rather than from the given value, so the
                // name shown is whatever the owner holds after Rename.
                SetFileName();
                // The delegate is copied to a local first, so a handler removed between the check
                // and the call cannot cause a null invocation.
                EventHandler<PropertyAdapterUpdateEventArgs> handler = m_propChangedHandler;
                if (handler != null)
                {
                    handler(this, new PropertyAdapterUpdateEventArgs(true, false));
                }
            }
        }

        bool IPropertyAdapter.ReadOnly
        {
            get { return m_readOnly; }
        }

        /// <summary>
        /// This routes through the PropertyValue setter, so it gets the same null check, rename,
        /// refresh and event.
        /// </summary>
        void IPropertyAdapter.SetValueWithoutCommand(object value)
        {
            (this as IPropertyAdapter).PropertyValue = value;
        }

        TypeConverter IPropertyAdapter.TypeConverter
        {
            get { return TypeDescriptor.GetConverter(typeof(string)); }
        }

        System.Object IPropertyAdapter.TypeEditor
        {
            get { return null; }
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            // Validation requests are answered with the owner itself; any other service type gets
            // null.
            if (serviceType == typeof(IPropertyValidateValue))
            {
                return m_owner;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region Private Members

        /// <summary>
        /// This is a reference to the PdsFile Object owning this PA.
        /// </summary>
        private IPdsFile m_owner;

        /// <summary>
        /// This is the name of the Fwc file
        /// </summary>
        private string m_fileName;

        private bool m_readOnly;

        private EventHandler<PropertyAdapterUpdateEventArgs> m_propChangedHandler;

        #endregion
        #region Private methods

        /// <summary>
        /// Takes the last path segment: "C:\Backups\panel.fwc" gives "panel.fwc". If CurrentFile
        /// ends in a separator, as "C:\Backups\" does, the segment is empty, so the whole
        /// CurrentFile is used instead.
        /// </summary>
        private void SetFileName()
        {
            string fileNameWithoutExtension = Path.GetFileName(m_owner.CurrentFile);
            if (string.IsNullOrEmpty(fileNameWithoutExtension))
            {
                fileNameWithoutExtension = m_owner.CurrentFile;
            }
            m_fileName = fileNameWithoutExtension;
        }
        #endregion
    }
}
