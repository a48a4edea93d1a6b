using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces
{
    internal interface IFileHelper
    {
        /// <summary>
        /// Fills the list given by ref with the files of the directory; returns false when they
        /// cannot be read.
        /// </summary>
        bool GetFilesFromDirectory(ref IList<HmiPdsFile> entries);
        /// <summary>
        /// Renames the file oldName to the new name newName
        /// </summary>
        /// <param name="oldName">The name of the file which should be renamed</param>
        /// <param name="newName">The new name of the file</param>
        /// <returns>True if the renaming was successful</returns>
        bool Rename(string oldName, string newName);

        /// <summary>
        /// Moves the file at the path name to the recycle bin, recursively moving all subfiles
        /// </summary>
        /// <param name="name">A path to a file or a directory</param>
        /// <param name="errorString">Contains an error</param>
        /// <returns>True on success</returns>
        bool Delete(string name, ref string errorString);
        /// <summary>
        /// The type of the parent of the file managed by this class
        /// </summary>
        Type ParentDeviceType { get; }

        /// <summary>
        /// returns the property FileExists of class File
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns>True if the named file exists</returns>
        bool FileExists(string FileName); 
   
        /// <summary>
        /// returns the property CreationTime of class File to represent the creation time
        /// of the file as string
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns>creation time of the file as string</returns>
        string GetCreationTime(string FileName);

        /// <summary>
        /// Creates the file entry only when the validator accepts the file; otherwise the result is
        /// expected to be empty.
        /// </summary>
        HmiPdsFile TryCreateHmiPdsFile(string file, IFileValidator validator);       
        /// <summary>
        /// Directory this helper works on.
        /// </summary>
        string Folder { get; }

        /// <summary>
        /// Creates a PDS file watcher which searches this and all subdirectories for PDS files
        /// </summary>
        /// <returns>A new PDSFileWatcher</returns>
        IPdsFileWatcher CreatePDSFileWatcher();

        /// <summary>
        /// True when the named file carries the read-only attribute.
        /// </summary>
        bool IsReadOnly(string FileName);
    }
}
