/*
 * Builds the fixed set of named property adapters that bind a maintenance data object to the
 * maintenance dialog views. Each adapter is stored under its property name in one dictionary,
 * which CreatePropertyAdapters fills and returns. Most are read-only string adapters fed with the
 * current field values. Three name and path fields are editable with their own adapter types, and
 * two boolean adapters carry the complete-backup flag and the device-type match result.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication.PropertyAdapters;
using System.Collections.Generic;
using Siemens.Automation.FrameApplication.BrowsableGridSupport.Filtering;

namespace Siemens.Welrator.Hmi.Transfer
{
    internal class PropertyAdapterFactory
    {
        #region Private Fields

        /// <summary>
        /// Data object every adapter is bound to; set once in the constructor.
        /// </summary>
        private readonly IMaintenanceData propertyOwner;
        /// <summary>
        /// Keyed by property name; adapters are looked up by these names, for example
        /// OSImageFilePath.
        /// </summary>
        private IDictionary<string, IPropertyAdapter> adapters = new Dictionary<string, IPropertyAdapter>();

        #endregion Private Fields

        #region Public Constructors

        public PropertyAdapterFactory(IMaintenanceData maintenanceData)
        {
            propertyOwner = maintenanceData;
        }
        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this may run only once per instance; the
        /// same dictionary object is returned each time.
        /// </summary>
        public IDictionary<string, IPropertyAdapter> CreatePropertyAdapters()
        {
            CreateProjectNamePropertyAdapter();
            CreateDeviceNamePropertyAdapter();
            CreateRuntimeIdPropertyAdapter();
            CreateRuntimeVersionPropertyAdapter();
            CreateFileNamePropertyAdapter();
            CreateFilePathPropertyAdapter();
            CreateRestoreFilePathPropertyAdapter();
            CreateDeviceMatchingInfoPropertyAdapter();
            CreateOSImageFilePathPropertyAdapter();
            CreateDeviceTypePropertyAdapter();
            CreateImageVersionPropertyAdapter();
            CreateArticleNumberPropertyAdapter();
            CreateStatusPropertyAdapter();
            CreateBooleanAdapter();
            CreateIsDeviceTypeMatchingBooleanAdapter();
            return adapters;
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// CompleteBackUp does not come from the data object and always starts as false; its label
        /// is a single space.
        /// </summary>
        private void CreateBooleanAdapter()
        {
            var adapter = FilterPropertyAdapterFactory.CreateBooleanPropertyAdapter("CompleteBackUp", (MultiLanguageString)" ");
            adapters.Add("CompleteBackUp", adapter);
            adapter.PropertyValue = false;
        }

        private void CreateProjectNamePropertyAdapter()
        {
            CreateStringAdapter(propertyOwner, "ProjectName", propertyOwner.ProjectName, true);
        }

        private void CreateDeviceNamePropertyAdapter()
        {
            CreateStringAdapter(propertyOwner, "DeviceName", propertyOwner.DeviceName, true);
        }

        private void CreateRuntimeIdPropertyAdapter()
        {
            CreateStringAdapter(propertyOwner, "RuntimeId", propertyOwner.RuntimeId, true);
        }

        private void CreateRuntimeVersionPropertyAdapter()
        {
            CreateStringAdapter(propertyOwner, "RuntimeVersion", propertyOwner.RuntimeVersion, true);
        }

        /// <summary>
        /// FileName, FilePath and RestoreFilePath are the editable entries; FileName gets the
        /// adapter that adds a file-name check.
        /// </summary>
        private void CreateFileNamePropertyAdapter()
        {
            adapters.Add("FileName", new FileNamePropertyAdapter(propertyOwner, "FileName", propertyOwner.FileName, false));
        }

        private void CreateFilePathPropertyAdapter()
        {
            adapters.Add("FilePath", new FilePathPropertyAdapter(propertyOwner, "FilePath", propertyOwner.FilePath, false));
        }

        private void CreateRestoreFilePathPropertyAdapter()
        {
            adapters.Add("RestoreFilePath", new RestoreFilePathPropertyAdapter(propertyOwner, "RestoreFilePath", propertyOwner.RestoreFilePath, false));
        }

        private void CreateArticleNumberPropertyAdapter()
        {
            CreateStringAdapter(propertyOwner, "ArticleNumber", propertyOwner.ArticleNumber, true);
        }

        private void CreateDeviceTypePropertyAdapter()
        {
            CreateStringAdapter(propertyOwner, "DeviceType", propertyOwner.DeviceType, true);
        }

        private void CreateImageVersionPropertyAdapter()
        {
            CreateStringAdapter(propertyOwner, "ImageVersion", propertyOwner.ImageVersion, true);
        }

        private void CreateDeviceMatchingInfoPropertyAdapter()
        {
            CreateStringAdapter(propertyOwner, "DeviceMatchingInfo", propertyOwner.DeviceMatchingInfo, true);
        }

        /// <summary>
        /// Read-only here, but the OS-update dialog reads this adapter's PropertyValue back after
        /// OK.
        /// </summary>
        private void CreateOSImageFilePathPropertyAdapter()
        {
            CreateStringAdapter(propertyOwner, "OSImageFilePath", propertyOwner.OSImageFilePath, true);
        }

        private void CreateStatusPropertyAdapter()
        {
            CreateStringAdapter(propertyOwner, "Status", propertyOwner.Status, true);
        }

        /// <summary>
        /// Starts from the data object's flag, which the OS-update flow clears on a device type
        /// mismatch.
        /// </summary>
        private void CreateIsDeviceTypeMatchingBooleanAdapter()
        {
            var adapter = FilterPropertyAdapterFactory.CreateBooleanPropertyAdapter("IsDeviceTypeMatching", (MultiLanguageString)" ");
            adapters.Add("IsDeviceTypeMatching", adapter);
            adapter.PropertyValue = propertyOwner.IsDeviceTypeMatching;
        }

        /// <summary>
        /// The parameter shadows the field of the same name, and every caller passes that field.
        /// readOnly defaults to true.
        /// </summary>
        private void CreateStringAdapter(IMaintenanceData propertyOwner, string propertyName, string propertyValue, bool readOnly = true)
        {
            adapters.Add(propertyName, new StringPropertyAdapter(propertyOwner, propertyName, propertyValue, readOnly));
        }

        #endregion Private Methods
    }
}
