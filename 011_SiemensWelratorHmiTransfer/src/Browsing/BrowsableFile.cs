using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.DomainServices.Enhance;
using Siemens.Automation.DomainServices.Interfaces;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Frame;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>
    /// Represents a .zip file in the PDS. 
    /// Handles events of the PDS.
    /// This object is an extension for the ObjectFrame to store the .zip file into a Folder.
    /// This object is volatile...
    /// </summary>
    internal class BrowsableFile : IPdsFile, IBrowsable, IBrowsableTypeInfo, IServiceProvider, IPropertyContainer, IPropertyValidateValue, IDMSNotifier, IWorkingContextProvider
    {
        /// <summary></summary>
        public const string BackupFileBelowSystemFolderType = "Siemens.Welrator.Hmi.Transfer.GenericBrowser.BackupFile";
        /// <summary></summary>
        public const string BackupVersionPropertyName = "Siemens.Welrator.Hmi.Transfer.Browsing.BackupVersion.Name";
        /// <summary></summary>
        public const string CreationTimePropertyName = "Siemens.Welrator.Hmi.Transfer.Browsing.CreationTime.Name";
        /// <summary></summary>
        public const string FilePropertyName = "Siemens.Welrator.Hmi.Transfer.Browsing.File.Name";
        /// <summary></summary>
        public const string IconResourceID = @"ICO_PE_BackupRestoreHMIDevice";
        /// <summary></summary>
        public const string ImageFileBelowSystemFolderType = "Siemens.Welrator.Hmi.Transfer.GenericBrowser.ImageFile";
        /// <summary></summary>
        public const string ImageVersionPropertyName = "Siemens.Welrator.Hmi.Transfer.Browsing.ImageVersion.Name";
        /// <summary></summary>
        public const string SupportedDevicesPropertyName = "Siemens.Welrator.Hmi.Transfer.Browsing.SupportedDevices.Name";

        /// <summary></summary>
        // ReSharper disable once IdentifierTypo
        public const string RegexForFileFindTemplate = @"[-\w\d ]{0}$";

        internal const int MaxFileLengthCEBackup = 255;
        internal const int MaxFileLengthSmaRTBackup = 53;
        internal const int NeededCEBuffer = 264;
        internal const int NeededSmaRTBuffer = 264;

        private enum BackupType
        {
            // ReSharper disable once UnusedMember.Local
            none = 0,
            // ReSharper disable once UnusedMember.Local
            SmaRT = 1,
            // ReSharper disable once UnusedMember.Local
            CeComfort = 2
        }

        private enum ImageType
        {
            // ReSharper disable once UnusedMember.Local
            none = 0,
            // ReSharper disable once UnusedMember.Local
            SmaRT = 1,
            // ReSharper disable once UnusedMember.Local
            CeComfort = 2
        }

        /// <summary>
        /// the properties of this file
        /// </summary>
        private IList<string> m_properties = new List<string>(new[] { FilePropertyName, "Icon", "FinalIcon", CreationTimePropertyName, BackupVersionPropertyName, ImageVersionPropertyName, SupportedDevicesPropertyName });

        /// <summary>
        /// The constructor registers this object with the directory mapping service of the root
        /// data folder, so it keeps receiving notifications until a successful delete unregisters
        /// it. A parent folder outside a system folder is rejected before any registration takes
        /// place.
        /// </summary>
        private BrowsableFile(HmiPdsFile fileInfo, string typeName, bool isReadOnly)
        {
            m_fileInfo = fileInfo;
            TypeName = typeName;
            m_isDeleted = false;
            m_isReadOnly = isReadOnly;
            var rootOfDataSourceData = OFHelper.GetRootFolderOfFolderData(m_fileInfo.ParentFolder);
            if (rootOfDataSourceData == null)
            {
                throw new ArgumentException("the fileInfo.ParentFolder is not a item below a DMS System folder!", "fileInfo");
            }
            DMSHelper.GetDirectoryMappingService(rootOfDataSourceData).RegisterDMSNotifier(this);
            // Supported devices, creation time and version are only filled when a parser exists
            // for this file; otherwise they stay null and the matching properties read null.
            IFileParser parser = FileParserFactory.Create(this);
            if (parser != null)
            {
                // Reading supported devices from file
                m_supportedDevices = parser.SupportedDevices;

                // Reading creation time from file
                m_fileCreationTime = m_fileInfo.CreationTime;

                m_Version = parser.Version;
            }
        }

        /// <summary>
        /// get the workingContext of the Parent
        /// </summary>
        /// <value>The Working Context</value>
        /// <exception cref="System.ArgumentException">coreObject does not implement IWorkingContextProvider.</exception>
        public IWorkingContext WorkingContext
        {
            get
            {
                // The context is cached only once a parent is found; while Parent is null, null is
                // returned and the lookup is tried again on the next access.
                if (m_folderWorkingContext == null)
                {
                    if (Parent == null)
                    {
                        // If this file is not dynamic (this object is a kind of 'volatile', so it may be not dynamic)
                        // it is not clear whether this type object is a child of the file folder or not.
                        return null;
                    }
                    // A parent that is present but offers no working context is treated as an
                    // error rather than as a missing context.
                    var parentProvider = Parent as IWorkingContextProvider;
                    if (parentProvider == null)
                    {
                        throw new ArgumentException("coreObject does not implement IWorkingContextProvider.");
                    }

                    m_folderWorkingContext = parentProvider.WorkingContext;
                }
                return m_folderWorkingContext;
            }
        }

        /// <summary>
        /// Gets the adapter for hull property according to the given property name.
        /// </summary>
        /// <value></value>
        /// <param name="name">Name of the requested property</param>
        /// <returns>adapter for every requested property</returns>
        IPropertyAdapter IPropertyContainer.this[string name]
        {
            get
            {
                if (string.IsNullOrEmpty(name))
                {
                    return null;
                }

                // Each adapter is created on first request and then reused. "Icon" and "FinalIcon"
                // share one adapter, so it keeps the name it was first created with.
                switch (name)
                {
                    case FilePropertyName:
                        // The name adapter takes the read-only flag fixed at creation, so a later
                        // change of the file's attribute does not reach an adapter already built.
                        if (m_fileNamePA == null)
                        {
                            m_fileNamePA = new FileNamePropertyAdapter(this, m_isReadOnly);
                        }
                        return m_fileNamePA;
                    case "Icon":
                    case "FinalIcon":
                        if (m_iconPA == null)
                        {
                            m_iconPA = new IconPropertyAdapter(this, name);
                        }
                        return m_iconPA;
                    case CreationTimePropertyName:
                        if (m_fileCreaTimePA == null)
                        {
                            m_fileCreaTimePA = new FileCreationTimePropertyAdapter(this);
                        }
                        return m_fileCreaTimePA;
                    case BackupVersionPropertyName:
                        if (m_backupVersionPA == null)
                        {
                            m_backupVersionPA = new BackupVersionPropertyAdapter(this);
                        }
                        return m_backupVersionPA;
                    case ImageVersionPropertyName:
                        if (m_imageVersionPA == null)
                        {
                            m_imageVersionPA = new ImageVersionPropertyAdapter(this);
                        }
                        return m_imageVersionPA;
                    case SupportedDevicesPropertyName:
                        if (m_supportedDevicesPA == null)
                        {
                            m_supportedDevicesPA = new SupportedDevicesPropertyAdapter(this);
                        }
                        return m_supportedDevicesPA;
                    default:
                        return null;
                }
            }
        }

        #region HullProperty adapter

        /// <summary/>
        private IPropertyAdapter m_backupVersionPA;
        /// <summary/>
        private IPropertyAdapter m_fileCreaTimePA;
        /// <summary/>
        private IPropertyAdapter m_fileNamePA;
        /// <summary/>
        private IPropertyAdapter m_iconPA;
        /// <summary/>
        private IPropertyAdapter m_imageVersionPA;
        /// <summary/>
        private IPropertyAdapter m_supportedDevicesPA;

        #endregion HullProperty adapter


        /// <summary>
        /// Gets the parent of this object.
        /// </summary>
        /// <value>The parent of this object.</value>
        public IBrowsable BrowsableParent
        {
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Works as designed")]
            get
            {
                return m_fileInfo.ParentFolder as IBrowsable;
            }
        }

        /// <summary>
        /// Gets the name of the current file.
        /// </summary>
        /// <value>The name of the current file.</value>
        public string CurrentFile
        {
            get
            {
                return m_fileInfo.FileName;
            }
        }

        /// <summary>
        /// Gets the folder holding this file.
        /// </summary>
        /// <value>The parent of this object.</value>
        public ICoreObject Parent
        {
            get
            {
                return m_fileInfo.ParentFolder;
            }
        }

        #region IPDSFile explicit members

        bool IPdsFile.IsReadOnly => m_isReadOnly;

        string IPdsFile.CreationTime => m_fileCreationTime;

        string IPdsFile.SupportedDevices => m_supportedDevices;

        string IPdsFile.Version => m_Version;

        bool IPdsFile.Delete(ref string errorString)
        {
            // Unregistering and marking as deleted happen only after the file delete succeeds; a
            // failed delete leaves this object live and registered, with the reason in
            // errorString.
            var success = m_fileInfo.Delete(ref errorString);

            if (success)
            {
                // unregister from DirectoryMappingService
                var rootOfDataSourceData = OFHelper.GetRootFolderOfFolderData(m_fileInfo.ParentFolder);
                // This check runs after the file is already gone, so throwing here leaves the file
                // deleted while this object is still registered and not marked deleted.
                if (rootOfDataSourceData == null)
                {
                    throw new InvalidOperationException("the fileInfo.ParentFolder is not a item below a DMS System folder!");
                }
                DMSHelper.GetDirectoryMappingService(rootOfDataSourceData).UnregisterDMSNotifier(this);
                // mark this BrowsableFile as deleted
                m_isDeleted = true;
            }

            return success;
        }

        bool IPdsFile.Rename(string newName)
        {
            var success = m_fileInfo.Rename(newName);

            // Listeners are told only about a successful rename; a failed one raises nothing.
            if (success && m_objChangedHandler != null)
            {
                m_objChangedHandler(this, new EventArgs());
            }

            return success;
        }

        #endregion IPDSFile explicit members

        #region object overwrites

        /// <summary>
        /// Creates a BrowsableFile for the given PDS file.
        /// </summary>
        /// <param name="pdsFileRepresentant">The PDS file to represent.</param>
        /// <returns>Returns a object of BrowsableFile.</returns>
        internal static BrowsableFile Create(HmiPdsFile pdsFileRepresentant)
        {
            // Only backup files take their read-only state from the file. Image files and any
            // other type always stay read-only, which keeps the delete command disabled for them;
            // unknown types also get an empty type name.
            string typeName = string.Empty;
            bool isReadOnly = true;
            switch (pdsFileRepresentant.GetFileType())
            {
                case FileType.Backup:
                    typeName = BackupFileBelowSystemFolderType;
                    isReadOnly = pdsFileRepresentant.IsReadOnly;
                    break;
                case FileType.Image:
                    typeName = ImageFileBelowSystemFolderType;
                    break;
                default:
                    break;
            }

            return new BrowsableFile(pdsFileRepresentant, typeName, isReadOnly);
        }

        #endregion object overwrites

        #region IBrowsable Members

        /// <summary>
        /// Gets a value indicating whether this instance is deleted.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is deleted; otherwise, <c>false</c>.
        /// </value>
        bool IBrowsable.IsDeleted => m_isDeleted;

        /// <summary>
        /// Gets a value indicating whether this instance is link.
        /// </summary>
        /// <value><c>true</c> if this instance is link; otherwise, <c>false</c>.</value>
        bool IBrowsable.IsLink => false;

        /// <summary>
        /// Gets a value indicating whether [supports multi relation query].
        /// </summary>
        /// <value>
        /// <c>true</c> if [supports multi relation query]; otherwise, <c>false</c>.
        /// </value>
        bool IBrowsable.SupportsMultiRelationQuery => false;

        /// <summary>
        /// Gets the browsable type.
        /// </summary>
        /// <returns><see cref="IBrowsableTypeInfo"/></returns>
        IBrowsableTypeInfo IBrowsable.GetBrowsableType()
        {
            return this;
        }

        /// <summary>
        /// Returns the related objects of this instance. This implementation
        /// does not provide any relation and therefore always returns an empty
        /// collection.
        /// </summary>
        /// <param name="relationNames">Name of the relation.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="sorter">The sorter.</param>
        /// <param name="preloadAttributes">The preload attributes.</param>
        /// <param name="collectionBehavior">The collection behavior.</param>
        /// <returns>Always returns empty browsable collection.</returns>
        IBrowsableCollection IBrowsable.GetRelatedObjects(string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, string[] preloadAttributes, BrowsableCollectionBehavior collectionBehavior)
        {
            // Browsable types are always leaf objects.
            return new BrowsableCollection();
        }

        #endregion IBrowsable Members

        #region IServiceProvider Members

        /// <summary>
        /// Gets the service object specified.
        /// </summary>
        /// <param name="serviceType">The type of service requested.</param>
        /// <returns>The specified service object. If service not found, null will be returned.</returns>
        object IServiceProvider.GetService(Type serviceType)
        {
            // Only the interfaces listed here are handed out, each as this object itself; any
            // other request, including IPdsFile, gets null.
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
                return this;
            }
            return null;
        }

        #endregion IServiceProvider Members

        #region IBrowsableTypeInfo Members

        /// <summary>
        /// Gets the name of the type.
        /// </summary>
        /// <value>Returns the type name of this file.</value>
        string IBrowsableTypeInfo.TypeName => TypeName;

        /// <summary>
        /// Provides a list of all base types supported.
        /// </summary>
        /// <returns><see cref="IBrowsableTypeInfo"/>.</returns>
        IBrowsableTypeInfo[] IBrowsableTypeInfo.GetBaseTypes()
        {
            return new IBrowsableTypeInfo[0];
        }

        /// <summary>
        /// Gets the icon.
        /// </summary>
        /// <returns><see cref="ImageResource"/></returns>
        ImageResource IBrowsableTypeInfo.GetIcon()
        {
            return new ImageResource(typeof(DownloadService).Assembly, typeof(DownloadService).FullName, IconResourceID);
        }

        /// <summary>
        /// Gets the name of the localized attribute.
        /// </summary>
        /// <param name="attributeName">Name of the attribute.</param>
        /// <returns><see cref="MultiLanguageString"/></returns>
        MultiLanguageString IBrowsableTypeInfo.GetLocalizedAttributeName(string attributeName)
        {
            return null;
        }

        /// <summary>
        /// Gets the name of the localized type.
        /// </summary>
        /// <param name="plural">if set to <c>true</c> [plural].</param>
        /// <returns><see cref="MultiLanguageString"/></returns>
        MultiLanguageString IBrowsableTypeInfo.GetLocalizedTypeName(bool plural)
        {
            return null;
        }

        /// <summary>
        /// Gets the name of the name attribute.
        /// </summary>
        /// <returns>Name attribute name as string</returns>
        string IBrowsableTypeInfo.GetNameOfNameAttribute()
        {
            return FilePropertyName;
        }
        #endregion IBrowsableTypeInfo Members

        #region IPropertyValidateValue Members

        /// <summary>
        /// Validates the value.
        /// </summary>
        /// <param name="inputValue">The input value.</param>
        /// <param name="typeContext">The type context.</param>
        /// <param name="cultureInfo">The culture info.</param>
        /// <param name="errorInfo">The error info.</param>
        bool IPropertyValidateValue.ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            if (inputValue == null)
            {
                throw new ArgumentNullException("inputValue");
            }
            if (errorInfo == null)
            {
                throw new ArgumentNullException("errorInfo");
            }
            var retVal = false;
            var currentFile = inputValue.ToString();
            // The stem is the input minus the length of the expected ending, with no check that
            // the ending is present. For example, with an ending of length 4, "Backup1.zip"
            // becomes "Backup1". An input no longer than the ending gives an empty stem.
            var fileName = currentFile.Length > m_fileInfo.FileValidator.FileEnding.Length
                                 ? currentFile.Remove(currentFile.Length - m_fileInfo.FileValidator.FileEnding.Length)
                                 : string.Empty;

            // The checks run in a fixed order and only the first failure is reported: format, then
            // length, then the name rules of the working context, then uniqueness, then whether
            // the file still exists.
            if (!m_fileInfo.FileValidator.HasValidName(currentFile))
            {
                errorInfo.ErrorState = ErrorState.Error;
                errorInfo.ErrorDescription = string.Format(ResourceManager.GetString("PDS_FILENAME_WRONG_FORMAT"), m_fileInfo.FileValidator.FileEnding);
            }
            else
            {
                if (!m_fileInfo.FileValidator.HasValidNameLength(currentFile))
                {
                    errorInfo.ErrorState = ErrorState.Error;
                    errorInfo.ErrorDescription = string.Format(ResourceManager.GetString("PDS_FILENAME_TO_LONG"), m_fileInfo.FileValidator.MaximumFileNameLength);

                }
                else
                {
                    MultiLanguageString reason;
                    if (!DownloadUtils.HasValidFileName(WorkingContext, fileName, out reason))
                    {
                        errorInfo.ErrorState = ErrorState.Error;
                        errorInfo.ErrorDescription = reason != null ? reason.ToString() : string.Format(ResourceManager.GetString("PDS_Message.FileNameNotValid"), currentFile);
                    }
                    else if (!string.Equals(m_fileInfo.FileName, currentFile) && m_fileInfo.FileExists(currentFile))
                    {
                        errorInfo.ErrorState = ErrorState.Error;
                        errorInfo.ErrorDescription = string.Format(ResourceManager.GetString("PDS_Message.FileNameNotUnique"), currentFile);
                    }
                    else if (!m_fileInfo.Exists())
                    {
                        errorInfo.ErrorState = ErrorState.Error;
                        errorInfo.ErrorDescription = ResourceManager.GetString("PDS_Message.FileNoLongerAccessible");
                    }
                    else
                    {
                        retVal = true;
                    }
                }
            }
            return retVal;
        }
        #endregion

        #region DMSNotifier

        void IDMSNotifier.DirectoryDeleteFailed(ICoreObject folder)
        {
            // Do nothing here. The Browsing Service will update itself.
        }

        #endregion

        #region Private

        /// <summary></summary>
        private HmiPdsFile m_fileInfo;

        /// <summary></summary>
        private IWorkingContext m_folderWorkingContext;

        /// <summary></summary>
        private bool m_isDeleted;

        /// <summary></summary>
        private bool m_isReadOnly;

        /// <summary></summary>
        private ResourceManager m_resourceManager;

        /// <summary></summary>
        private string m_supportedDevices;

        /// <summary></summary>
        private string m_fileCreationTime;

        /// <summary>
        /// Version read from the file.
        /// </summary>
        private string m_Version;

        /// <summary></summary>
        private EventHandler m_objChangedHandler;

        /// <summary></summary>
        private ResourceManager ResourceManager
        {
            get
            {
                if (m_resourceManager == null)
                {
                    m_resourceManager = new ResourceManager(typeof(DownloadService));
                }

                return m_resourceManager;
            }
        }

        private string TypeName { get; set; }

        #region Eventhandler

        event EventHandler IPropertyContainer.ObjectChanged
        {
            add
            {
                m_objChangedHandler += value;
            }
            remove
            {
                m_objChangedHandler -= value;
            }
        }

        /// <summary>
        /// the properties
        /// </summary>
        /// <value>The properties.</value>
        IList<string> IPropertyContainer.Properties
        {
            get
            {
                return m_properties;
            }
        }

        #endregion Eventhandler
        #endregion Private
    }
}
