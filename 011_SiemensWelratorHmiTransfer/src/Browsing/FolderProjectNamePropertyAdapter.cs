/*
 * Exposes the project name stored on an IProjectFolder as a read-only string property for
 * browsing. FolderProviderBase reports s_ProjectPropertyName from GetNameOfNameAttribute, so this
 * adapter supplies the name shown for each folder in the hit list and its sort menu. The base
 * class's indexer creates one instance per folder and caches it. Reads pass through to
 * IProjectFolder.ProjectName, and writes throw InvalidOperationException.
 */
using System;
using System.ComponentModel;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics.Browsing;
using Siemens.Welrator.Hmi.Transfer.ProSave;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>
    /// This is the PropertyAdapter used to fetch the project name
    /// from the downloadtask xml file of the project.
    /// </summary>
    class FolderProjectNamePropertyAdapter : IPropertyAdapter
    {
        /// <summary>
        /// Single instance of IProjectFolder.
        /// </summary>
        IProjectFolder m_projectFolder;

        /// <summary>
        /// Combines the handlers subscribed through the explicit PropertyChanged event.
        /// </summary>
        EventHandler<PropertyAdapterUpdateEventArgs> m_propChangedHandler;

        /// <summary>
        /// Constuctor
        /// </summary>
        /// <param name="projectFolder"> Instance of IProjectFolder. </param>
        public FolderProjectNamePropertyAdapter(IProjectFolder projectFolder)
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
                return FolderProviderBase.s_ProjectPropertyName;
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
                // The folder provider takes this from the RtProjectFolderName attribute, which is
                // empty if the attribute is missing. The zip provider uses the archive's file name
                // without its last four characters, so "Line1.zip" becomes "Line1".
                return m_projectFolder.ProjectName;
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
            throw new InvalidOperationException("This is a readonly PA!");
        }

        /// <summary>
        /// Offers no services; any type requested here gives null.
        /// </summary>
        object IServiceProvider.GetService(Type serviceType)
        {
            return null;
        }
    }
}
