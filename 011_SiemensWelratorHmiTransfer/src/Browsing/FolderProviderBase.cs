using System;
using System.Collections.Generic;
using System.Text;

using Siemens.Automation.Basics.DataBinding;

using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;
using Siemens.Automation.Basics.Xml;
using System.Globalization;
using System.ComponentModel;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.DomainServices.Interfaces;
using Siemens.Automation.Basics;
using System.Resources;
using Siemens.Automation.UI.Controls.Browsing;
using Siemens.Welrator.Hmi.Transfer.ProSave;
using Siemens.Automation.ObjectFrame;
using System.Xml;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>
    /// This is the FolderProvider responsible for providing Project Folders in the ProSave Hmi Backup Browsing.
    /// </summary>
    abstract partial class FolderProviderBase : IProjectFolder, IServiceProvider, IPropertyValidateValue, IBrowsable, IBrowsableTypeInfo, IDMSNotifier, IPropertyContainer
    {
        #region constants
        /// <summary>
        /// Type name of the ProjectFolder.
        /// </summary>
        public const string s_RuntimeProjectFolderType = "Siemens.Welrator.Hmi.Transfer.GenericBrowser.ProjectFolder";
        /// <summary>
        /// Property name of Creation Time
        /// </summary>
        public const string s_CreationTimePropertyName = "Siemens.Welrator.Hmi.Transfer.Browsing.CreationTime.Name";
        /// <summary>
        /// Property name of Device Type
        /// </summary>
        public const string s_DeviceTypePropertyName = "Siemens.Welrator.Hmi.Transfer.Browsing.DeviceType.Name";
        /// <summary>
        /// Property name of Device Version
        /// </summary>
        public const string s_DeviceVersionPropertyName = "Siemens.Welrator.Hmi.Transfer.Browsing.DeviceVersion.Name";
        /// <summary>
        /// Property name of Needed Licenses
        /// </summary>
        public const string s_NeededLicenses = "Siemens.Welrator.Hmi.Transfer.Browsing.NeededLicenses.Name";
        /// <summary>
        /// Property name of Project Name
        /// </summary>
        public const string s_ProjectPropertyName = "Siemens.Welrator.Hmi.Transfer.Browsing.ProjectName.Name";
        /// <summary>
        /// Property name of Display Orientation
        /// </summary>
        public const string s_DisplayOrientationPropertyName = "Siemens.Welrator.Hmi.Transfer.Browsing.DisplayOrientation.Name";
        /// <summary>
        /// DownloadTask XML file name
        /// </summary>
        public const string s_DownloadTaskFileName = "DownloadTask.xml";
        /// <summary>
        /// The max supported length of the backup with PCU / HPBE
        /// </summary>
        internal const int s_MaxFileLengthCEBackup = 255;
        /// <summary>
        /// The max supported length of the backup with SmaRT
        /// </summary>
        internal const int s_MaxFileLengthSmaRTBackup = 53;
        /// <summary>
        /// Buffer sizes kept next to the backup length limits above; nothing shown reads them, so
        /// their relation to those limits is not derivable here.
        /// </summary>
        internal const int s_NeededCEBuffer = 264;
        internal const int s_NeededSmaRTBuffer = 264;
        #endregion

        #region Private Members
        /// <summary>
        /// Never set in the shown code, so IBrowsable.IsDeleted reports false unless code elsewhere
        /// in this partial class assigns it.
        /// </summary>
        private bool m_isDeleted;
        private IPropertyAdapter m_iconPA;
        private IPropertyAdapter m_fileCreationTimePA;
        private IPropertyAdapter m_deviceTypePA;
        private IPropertyAdapter m_deviceVersionPA;
        private IPropertyAdapter m_displayOrientationPA;
        private IPropertyAdapter m_projectNamePA;
        private IPropertyAdapter m_neededLicensesPA;
        /// <summary>
        /// Used by SetTheDisplayOrientationValue; it must be assigned before a derived constructor
        /// reads the project, or building the orientation text fails.
        /// </summary>
        private ResourceManager m_resourceManager;
        // Property values
        private string m_deviceVerion;
        /// <summary>
        /// All property values stay null when no ProjectInfo node is read, so the adapters then
        /// hand null to the browser.
        /// </summary>
        private string m_fileCreationTime;
        private string m_projectName;
        private string m_deviceType;
        private string m_displayOrientation;
        /// <summary>
        /// Semicolon-separated list built by SetNeededLicensesValue; it is only appended to, so a
        /// second call on the same instance would add duplicates.
        /// </summary>
        private string m_neededLicenses;
        #endregion

        #region Protected Methods

        /// <summary>
        /// Called from the derived constructors, so it runs while the object is still being
        /// constructed and must only depend on state the base constructor has already set up.
        /// </summary>
        protected abstract void SetRuntimeProjectProperties(string runtimeProjectPath);

        #endregion

        #region IProjectFolder implementation

        /// <summary>
        /// Stored but never raised in the shown code; the values are read once at construction and
        /// are not expected to change.
        /// </summary>
        EventHandler m_objChangedHandler;

        event EventHandler IPropertyContainer.ObjectChanged
        {
            add { m_objChangedHandler += value; }
            remove { m_objChangedHandler -= value; }
        }

        IList<string> IPropertyContainer.Properties
        {
            // PropertyNames is not shown; keep it in step with the names handled by the indexer
            // below.
            get { return PropertyNames; }
        }

        bool IBrowsable.IsLink
        {
            get
            {
                return false;
            }
        }

        bool IBrowsable.IsDeleted
        {
            get
            {
                return m_isDeleted;
            }
        }

        bool IBrowsable.SupportsMultiRelationQuery
        {
            get
            {
                return false;
            }
        }

        string IBrowsableTypeInfo.TypeName
        {
            get
            {
                return TypeName;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns the creation time of the project folder.
        /// </summary>
        string IProjectFolder.CreationTime
        {
            get
            {
                return m_fileCreationTime;
            }
        }

        /// <summary>
        /// Returns the device type of the project folder.
        /// </summary>
        string IProjectFolder.DeviceType
        {
            get
            {
                return m_deviceType;
            }
        }

        /// <summary>
        /// Returns the device version of the project folder.
        /// </summary>
        string IProjectFolder.DeviceVersion
        {
            get
            {
                return m_deviceVerion;
            }
        }

        /// <summary>
        /// Returns the display orientation of the project folder.
        /// </summary>
        string IProjectFolder.DisplayOrientation
        {
            get
            {
                return m_displayOrientation;
            }
        }
        /// <summary>
        /// Returns the needed licenses name of the project folder.
        /// </summary>
        string IProjectFolder.NeededLicenses
        {
            get
            {
                return m_neededLicenses;
            }
        }

        /// <summary>
        /// Returns the project name of the project folder.
        /// </summary>
        string IProjectFolder.ProjectName
        {
            get
            {
                return m_projectName;
            }
        }

        /// <summary>
        /// Returns the Folder type name. 
        /// It is used from the IBrowsableTypeInfo interface that is implemented in this class.
        /// </summary>
        private string TypeName
        {
            // Backing value for IBrowsableTypeInfo.TypeName; it is never assigned in the shown
            // code.
            get;
            set;
        }
        #endregion

        #region IPropertyContainer Implementation

        /// <summary>
        /// Returns the IPropertyAdapter for the given property name.
        /// This method is derived from IPropertyContainer.
        /// </summary>
        /// <param name="name">Name of the property</param>
        /// <returns>IPropertyAdapter</returns>
        IPropertyAdapter IPropertyContainer.this[string name]
        {
            get
            {
                // Null or empty names yield null instead of throwing, matching the default case
                // for unknown names.
                if (string.IsNullOrEmpty(name))
                {
                    return null;
                }

                switch (name)
                {
                    // Icon and FinalIcon share one adapter, created with whichever of the two
                    // names is asked for first.
                    case ("Icon"):
                    case ("FinalIcon"):
                        // Each adapter is created lazily once and then cached, so repeated lookups
                        // return the same instance.
                        return this.m_iconPA ?? (m_iconPA = new IconPropertyAdapter(this, name));

                    case FolderProviderBase.s_CreationTimePropertyName:
                        return this.m_fileCreationTimePA ?? (m_fileCreationTimePA = new FolderCreationTimePropertyAdapter(this));                        

                    case FolderProviderBase.s_DeviceTypePropertyName:
                        return this.m_deviceTypePA ?? (m_deviceTypePA = new FolderDeviceTypePropertyAdapter(this));
                        
                    case FolderProviderBase.s_DeviceVersionPropertyName:
                        return this.m_deviceVersionPA ?? (m_deviceVersionPA = new FolderDeviceVersionPropertyAdapter(this));                        
                        
                    case FolderProviderBase.s_DisplayOrientationPropertyName:
                        return this.m_displayOrientationPA ?? (m_displayOrientationPA = new FolderDisplayOrientationPropertyAdapter(this));
                        
                    case FolderProviderBase.s_ProjectPropertyName:
                        return this.m_projectNamePA ?? (m_projectNamePA = new FolderProjectNamePropertyAdapter(this));                        

                    case FolderProviderBase.s_NeededLicenses:
                        return this.m_neededLicensesPA ?? (m_neededLicensesPA = new FolderNeededLicensesPropertyAdapter(this));
                        
                    default:
                        return null;
                }                
            }
        }

        #endregion

        #region IBrowsable Implementation

        /// <summary>
        /// Returns the current IBrowsableTypeInfo that descripes this IBrowsable.
        /// It should always be implemented.
        /// </summary>        
        /// <returns>This object as its own type info</returns>
        IBrowsableTypeInfo IBrowsable.GetBrowsableType()
        {
            // The folder is its own type info, which is why it also implements IBrowsableTypeInfo.
            return this;
        }
        #endregion

        #region IBrowsableTypeInfo Implementation

        /// <summary>
        /// Returns an empty browsable collection. The folder has no related objects.
        /// It's implementation is necessary for the Browsing.
        /// </summary>
        /// <param name="relationNames">Name of Relation to query</param>
        /// <param name="filter">Filter to apply</param>
        /// <param name="sorter">Sorter to apply</param>
        /// <param name="preloadAttributes">Attributes to be preloaded</param>
        /// <param name="collectionBehavior">Behavior of the collection</param>
        /// <returns>Empty IBrowsableCollection.</returns>
        IBrowsableCollection IBrowsable.GetRelatedObjects(string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, string[] preloadAttributes, BrowsableCollectionBehavior collectionBehavior)
        {
            // A new empty collection on every call; folders have no children in the browser.
            return new BrowsableCollection();
        }

        /// <summary>
        /// Returns an empty array. The folder has no Hierarchical Relation (BaseType).
        /// It's implementation is necessary for the Browsing.
        /// </summary>
        /// <returns>IBrowsableTypeInfo object array of top level</returns>
        IBrowsableTypeInfo[] IBrowsableTypeInfo.GetBaseTypes()
        {
            return new IBrowsableTypeInfo[0];
        }

        /// <summary>
        /// Returns the internal name of displayed name.
        /// It's implementation is necessary for the Browsing.
        /// </summary>
        /// <returns>Name of the attribute that is displayed in Hit List, in Column Sorting Menu</returns>
        string IBrowsableTypeInfo.GetNameOfNameAttribute()
        {
            // The project name column serves as the display name for sorting and in the hit list.
            return FolderProviderBase.s_ProjectPropertyName;
        }

        /// <summary>
        /// Return the name of the type.
        /// It's implementation is necessary for the Browsing.
        /// </summary>
        /// <param name="plural">If true, the plural name of the type will be returned.</param>
        /// <returns>Name of the type in the respective language</returns>
        MultiLanguageString IBrowsableTypeInfo.GetLocalizedTypeName(bool plural)
        {
            // No localized type name is provided; callers must cope with null here and in
            // GetLocalizedAttributeName.
            return null;
        }

        /// <summary>
        /// Return the localized attribute name.
        /// It's implementation is necessary for the Browsing.
        /// </summary>
        /// <param name="attributeName">Attribute and relation where the localized names are searched for.</param>
        /// <returns>Localized name of the attribute</returns>
        MultiLanguageString IBrowsableTypeInfo.GetLocalizedAttributeName(string attributeName)
        {
            return null;
        }

        /// <summary>
        /// Returns the image resource of the object.
        /// It's implementation is necessary for the Browsing.
        /// </summary>
        /// <returns>Image resource of the object</returns>
        ImageResource IBrowsableTypeInfo.GetIcon()
        {
            return new ImageResource(typeof(DownloadService).Assembly, typeof(DownloadService).FullName, "ICO_HMI_PDS_Folder");
        }

        #endregion

        #region IDMSNotifier Methods

        /// <summary>
        /// Implementation of the interface member needed for AFW DomainSrvices
        /// </summary>
        /// <param name="folder">Returned object</param>
        void IDMSNotifier.DirectoryDeleteFailed(ICoreObject folder)
        {
        }

        #endregion

        #region IPropertyValidateValue Methods

        /// <summary>
        /// All values pass, since every exposed property is read-only.
        /// </summary>
        bool IPropertyValidateValue.ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            return true;
        }

        #endregion

        #region IServiceProvider Methods

        object IServiceProvider.GetService(Type serviceType)
        {
            // These four interfaces are implemented by this class, so it returns itself for each
            // of them.
            if (serviceType == typeof(IBrowsable))
            {
                return this;
            }
            if (serviceType == typeof(IPropertyContainer))
            {
                return this;
            }
            if (serviceType == typeof(IBrowsableTypeInfo))
            {
                return this;
            }
            if (serviceType == typeof(IPropertyValidateValue))
            {
                return this;
            }
            if (serviceType == typeof(IWorkingContextProvider))
            {
                // Returns null unless a derived type implements IWorkingContextProvider.
                return this as IWorkingContextProvider;
            }
            // Any other service type is reported as unsupported.
            return null;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sets all the project properties
        /// </summary>
        /// <param name="projectName">The project name property</param>
        /// <param name="deviceVersion">The device version</param>
        /// <param name="fileCreationTime">The file creation time</param>
        /// <param name="deviceType">The device type</param>
        protected void SetProjectProperties(string projectName, string deviceVersion, string fileCreationTime, string deviceType)
        {
            // Plain assignment: a later call overwrites earlier values, so with several
            // ProjectInfo nodes the last one wins.
            m_projectName = projectName;
            m_deviceVerion = deviceVersion;
            m_fileCreationTime = fileCreationTime;
            m_deviceType = deviceType;
        }

        /// <summary>
        /// Get the specified node string property value, otherwise will not exist return empty string
        /// </summary>
        /// <param name="item">Project info node</param>
        /// <param name="propertyName">The property attribute name</param>
        /// <returns>Return the property value, if it is not exist, return empty string</returns>
        protected string TryGetPropertyValue(XmlNode item, string propertyName)
        {
            // The null-conditional covers nodes without an attribute collection; a missing
            // attribute also yields an empty string, never null.
            if (item.Attributes?[propertyName] is XmlAttribute attr)
            {
                return attr.Value;
            }
            return string.Empty;
        }
        /// <summary>
        /// Get the device needed licenses property value
        /// </summary>
        /// <param name="xdoc">Xml document</param>
        protected void SetNeededLicensesValue(SecureXmlDocument xdoc)
        {
            // Only License nodes directly under the root element are taken.
            var licenseNodes = xdoc.SelectNodes("/DownloadTask/License");
            foreach (XmlNode licenseNode in licenseNodes)
            {
                // License nodes without a type attribute are skipped; only the text of typed nodes
                // is used.
                if (licenseNode.Attributes["type"]!=null)
                {
                    string licenseName = licenseNode.InnerText;
                    // Empty license texts are dropped, so no empty entries appear between
                    // separators.
                    if (!string.IsNullOrEmpty(licenseName))
                    {
                        if (string.IsNullOrEmpty(m_neededLicenses))
                        {
                            m_neededLicenses = licenseName;
                        }
                        else
                        {
                            // For example, "A" followed by "B" gives "A;B".
                            m_neededLicenses = m_neededLicenses + ";" + licenseName;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Get the display Orientation of device
        /// </summary>
        /// <param name="item">Project info node</param>
        protected void SetTheDisplayOrientationValue(XmlNode item)
        {
            m_displayOrientation = TryGetPropertyValue(item, "DisplayOrientation");
            int displayorientationint=0;
            // Text that is missing or not numeric counts as 0, the same as an explicit 0.
            if (!int.TryParse(m_displayOrientation,out displayorientationint)) { displayorientationint = 0; }
            // Zero means landscape, and any other integer means portrait; the raw attribute text
            // is appended in parentheses, e.g. "(1)", or "()" when it is missing.
            if (displayorientationint == 0)
            {
                m_displayOrientation = m_resourceManager.GetString("LandscapeDevice") + "(" + m_displayOrientation + ")";
            }
            else
            {
                m_displayOrientation = m_resourceManager.GetString("PortraitDevice") + "(" + m_displayOrientation + ")";
            }
        }
        #endregion

    }
}
