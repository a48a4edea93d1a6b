using System.Collections.Generic;
using System.Collections.ObjectModel;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>The folder's construction and the names of the properties its indexer answers.</summary>
    abstract partial class FolderProviderBase
    {
        /// <summary>The names handled by the IPropertyContainer indexer, in its order.</summary>
        private static readonly IList<string> PropertyNames = new ReadOnlyCollection<string>(new[]
        {
            "Icon",
            "FinalIcon",
            s_CreationTimePropertyName,
            s_DeviceTypePropertyName,
            s_DeviceVersionPropertyName,
            s_DisplayOrientationPropertyName,
            s_ProjectPropertyName,
            s_NeededLicenses,
        });

        protected FolderProviderBase(string filePath, ICoreObject parentObject)
        {
            FilePath = filePath;
            ParentObject = parentObject;
        }

        /// <summary>The path of the project folder or archive.</summary>
        protected string FilePath { get; private set; }

        /// <summary>The browsing object the folder is shown below.</summary>
        protected ICoreObject ParentObject { get; private set; }
    }
}
