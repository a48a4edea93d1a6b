using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.DomainServices.Interfaces;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces
{
    /// <summary>
    /// This interface defines a PDS file.
    /// </summary>
    internal interface IPdsFile : IBrowsable, IDMSNotifier
    {
        /// <summary>
        /// Moves the currently associated file to the recycle bin
        /// </summary>
        /// <param name="errorString">An error message if an error occured</param>
        /// <returns>Return true on success</returns>
        bool Delete(ref string errorString);

        /// <summary>
        /// Renames the currently associated file
        /// </summary>
        /// <param name="newName">The new name of the associated file</param>
        /// <returns>Return true on success</returns>
        bool Rename(string newName);

        /// <summary>
        /// Indicates the currently associated file
        /// </summary>
        string CurrentFile { get; }

        /// <summary>
        /// The parent of this file of type IBrowsable
        /// </summary>
        IBrowsable BrowsableParent { get; }

        /// <summary>
        /// The parent of this file of type ICoreObject
        /// </summary>
        ICoreObject Parent { get; }

        /// <summary>
        /// The creation time of the associated file
        /// </summary>
        string CreationTime { get; }

        /// <summary>
        /// Version taken from the file contents.
        /// </summary>
        string Version { get; }

        /// <summary>
        /// Devices the file supports, as the parser reports them.
        /// </summary>
        string SupportedDevices { get; }

        /// <summary>
        /// While true, Delete and Rename are expected to fail.
        /// </summary>
        bool IsReadOnly { get; }
           
    }
    
}
