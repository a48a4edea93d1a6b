/*
 * Exposes the licence list stored on an IProjectFolder as a read-only string property for
 * browsing. FolderProviderBase creates and caches one instance per folder when s_NeededLicenses is
 * requested. Reads delegate to IProjectFolder.NeededLicenses, and writes throw
 * InvalidOperationException.
 */
using System;
using System.ComponentModel;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;
using Siemens.Welrator.Hmi.Transfer.ProSave;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    class FolderNeededLicensesPropertyAdapter : IPropertyAdapter
    {
        /// <summary>
        /// The folder whose NeededLicenses text is fetched on each read.
        /// </summary>
        IProjectFolder m_projectFolder;

        EventHandler<PropertyAdapterUpdateEventArgs> m_propChangedHandler;

        public FolderNeededLicensesPropertyAdapter(IProjectFolder projectFolder)
        {
            m_projectFolder = projectFolder;
        }

        event EventHandler<PropertyAdapterUpdateEventArgs> IPropertyAdapter.PropertyChanged
        {
            add { m_propChangedHandler += value; }
            remove { m_propChangedHandler -= value; }
        }

        bool IPropertyAdapter.Browsable
        {
            get
            {
                return true;
            }
        }

        bool IPropertyAdapter.Enable
        {
            get
            {
                return true;
            }
        }

        string IPropertyAdapter.PropertyName
        {
            get
            {
                return FolderProviderBase.s_NeededLicenses;
            }
        }

        object IPropertyAdapter.PropertyOwner
        {
            get
            {
                return this;
            }
        }

        Type IPropertyAdapter.PropertyType
        {
            get
            {
                return typeof(string);
            }
        }

        object IPropertyAdapter.PropertyValue
        {
            get
            {
                // SetNeededLicensesValue builds this value from the /DownloadTask/License nodes
                // that carry a type attribute. Nodes with a type attribute and texts "A" and "B"
                // give "A;B". Nodes without a type attribute or with empty text are skipped. If no
                // node qualifies, the value stays null.
                return m_projectFolder.NeededLicenses;
            }
            set
            {
                // Readonly PA!!!                
                throw new InvalidOperationException("This is a readonly PA!");
            }
        }

        bool IPropertyAdapter.ReadOnly
        {
            get
            {
                return true;
            }
        }

        TypeConverter IPropertyAdapter.TypeConverter
        {
            get
            {
                return TypeDescriptor.GetConverter(typeof(string));
            }
        }

        object IPropertyAdapter.TypeEditor
        {
            get
            {
                return null;
            }
        }

        void IPropertyAdapter.SetValueWithoutCommand(object value)
        {
            // Writing is rejected in the same way as the PropertyValue setter.
            throw new InvalidOperationException("This is a readonly PA!");
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            return null;
        }
    }
}
