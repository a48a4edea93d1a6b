/*
 * Gives file operations for a system folder on a local card-reader drive, using System.IO on paths
 * built by joining Folder with a bare file name. The constructor resolves the drive and folder
 * once through SetFolderInfo, and every later call relies on the Folder and m_readOnlyDrive it
 * leaves behind. Listing runs Directory.GetFiles and tries each file against the validators from
 * PdsFileServiceFactory. A file is kept as an HmiPdsFile when one validator accepts both its name
 * and its header bytes. Outside construction, failures come back as false, null or a localized
 * error string rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Common.Utils.Win32;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;


namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    internal class LocalFileIOHelper : FileIOHelperBase
    {
        /// <summary>
        /// ctor
        /// </summary>
        public LocalFileIOHelper(ICoreObject parent) : base(parent)
        {
            // This runs during construction, so a missing card reader service or slot ancestor
            // makes the constructor throw InvalidOperationException.
            this.SetFolderInfo();
        }

        #region IFileIOHelper Members

        public override string GetCreationTime(string name)
        {
            // DateTime.ToString uses the current culture here, so the text format follows the
            // user's locale.
            return System.IO.File.GetCreationTime(System.IO.Path.Combine(Folder, name)).ToString();
        }

        public sealed override Type ParentDeviceType
        {
            // SetFolderInfo walks up from Parent to the nearest ancestor of this type to find the
            // card reader slot.
            get { return typeof(Siemens.Automation.DomainModel.CardReaderSlotData); }
        }

        public override bool FileExists(string name)
        {
            var fullpath = System.IO.Path.Combine(Folder, name);
            return System.IO.File.Exists(fullpath);
        }

        public override bool IsReadOnly(string name)
        {
            System.IO.FileInfo info = new System.IO.FileInfo(System.IO.Path.Combine(Folder, name));
            // Both the file attribute and the drive flag from SetFolderInfo count, so every file
            // on a read-only card reports read-only.
            return info.IsReadOnly || m_readOnlyDrive;
        }

        public override bool Rename(string oldName, string newName)
        {
            var oldFullPath = System.IO.Path.Combine(Folder, oldName);
            var newFullPath = System.IO.Path.Combine(Folder, newName);

            // DirectoryNotFoundException and PathTooLongException derive from IOException, so they
            // must be caught before it; all five outcomes map to false. An existing target name
            // makes File.Move throw IOException, which also gives false.
            try
            {
                System.IO.File.Move(oldFullPath, newFullPath);
            }
            catch (DirectoryNotFoundException)
            {
                return false;
            }
            catch (PathTooLongException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
            catch (NotSupportedException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            // Success is confirmed by checking that the target exists, not by trusting the move
            // alone.
            return System.IO.File.Exists(newFullPath);
        }

        /// <summary>
        /// errorString is written only on failure, where it gets a localized message; on success
        /// the caller's value stays. File.Delete does not throw for a missing file, so deleting a
        /// name that isn't there returns true.
        /// </summary>
        public override bool Delete(string name, ref string errorString)
        {
            var fileNameWithPath = System.IO.Path.Combine(Folder, name);
            var delOk = true;

            try
            {
                System.IO.File.Delete(fileNameWithPath);
            }
            catch (DirectoryNotFoundException)
            {
                errorString = ResourceManager.GetString("PDS_Message_DirectoryNotFoundException");
                delOk = false;
            }
            catch (PathTooLongException)
            {
                errorString = ResourceManager.GetString("PDS_Message_PathTooLongException");
                delOk = false;
            }
            catch (IOException)
            {
                errorString = ResourceManager.GetString("PDS_Message_IOException");
                delOk = false;
            }
            catch (NotSupportedException)
            {
                errorString = ResourceManager.GetString("PDS_Message_NotSupportedException");
                delOk = false;
            }
            catch (UnauthorizedAccessException)
            {
                // Access can be denied because of a read-only attribute or because of permissions;
                // the attribute is checked to pick the more specific message.
                System.IO.FileInfo info = new System.IO.FileInfo(fileNameWithPath);

                if (info.IsReadOnly)
                {
                    errorString = ResourceManager.GetString("PDS_Message_ReadOnlyFile");
                }
                else
                {
                    errorString = ResourceManager.GetString("PDS_Message_UnauthorizedAccessException");
                }

                delOk = false;
            }
            return delOk;
        }

        public override bool GetFilesFromDirectory(ref IList<HmiPdsFile> entries)
        {
            // A missing folder yields false and leaves entries untouched.
            if (!System.IO.Directory.Exists(Folder))
            {
                return false;
            }

            // GetFiles returns full paths, and these flow unchanged into the validators and
            // TryCreateHmiPdsFile.
            var fileNames = System.IO.Directory.GetFiles(Folder);
            var fileValidators = PdsFileServiceFactory.CreateFileValidators(Parent);

            CreateAndAddEntries(entries, fileNames, fileValidators);
            return true;
        }

        public override IPdsFileWatcher CreatePDSFileWatcher()
        {
            // The watcher is rooted at the card's drive, not the system folder, so it also sees
            // changes outside the folder.
            return new LocalFileWatcher(m_drive);
        }
        #endregion

        #region Private methods
        private void SetFolderInfo()
        {
            var cardReaderService = GetCardReaderService();
            if (cardReaderService == null)
            {
                throw new InvalidOperationException("Could not get CardReaderService");
            }

            var core = OFHelper.GetSpecificParentObjectType(Parent, this.ParentDeviceType);
            if (core == null)
            {
                throw new InvalidOperationException("Could not get PDS Systemfolder");
            }

            var slotInfo = cardReaderService.GetSlotInfo(core);
            m_readOnlyDrive = slotInfo.IsReadOnly;
            m_drive = slotInfo.DriveLetter;

            // With no directory mapping the method returns here and Folder keeps the base class
            // value, though the drive values above are already stored.
            var mapping = DMSHelper.ResolveDirectoryPath(Parent);
            if (mapping == null)
            {
                return;
            }

            string directory = string.Empty;

            // A mapping path that is not rooted (no drive letter) is placed under the slot's drive,
            // e.g. "E:" and "System" give "E:\System".
            if (mapping.DirectoryPath.Length >= 2 && !Path.IsPathRooted(mapping.DirectoryPath))
            {
                directory = Path.GetFullPath(string.Format("{0}\\{1}", slotInfo.DriveLetter, mapping.DirectoryPath));
            }
            else
            {
                directory = Path.GetFullPath(mapping.DirectoryPath);
            }

            // Folder always ends with a directory separator when set here.
            Folder = directory + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Validators are tried in collection order and the first one that yields an entry wins, so
        /// each file appears at most once; files that no validator accepts are skipped.
        /// </summary>
        private void CreateAndAddEntries(IList<HmiPdsFile> entries, string[] files, ICollection<IFileValidator> validators)
        {
            foreach (var name in files)
            {
                foreach (var validator in validators)
                {
                    var entry = TryCreateHmiPdsFile(name, validator);
                    if (entry != null)
                    {
                        entries.Add(entry);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Here it receives a full path, and the entry stores only the file name. The name is
        /// checked first, and the file is opened only when the name matches. Returns null when the
        /// name, existence or content is rejected, or when opening or reading throws an access or
        /// IO error.
        /// </summary>
        public override HmiPdsFile TryCreateHmiPdsFile(string file, IFileValidator validator)
        {
            if (!validator.HasValidName(file))
            {
                return null;
            }

            if (!System.IO.File.Exists(file))
            {
                return null;
            }

            try
            {
                //open stream only when we have to
                using (FileStream fs = System.IO.File.OpenRead(file))
                {
                    // The object initializer moves the stream to the validator's start offset
                    // before reading. ReadBytes returns fewer than MinimumArraySize bytes if the
                    // file ends early, and that shorter array is what HasValidContent judges.
                    var binaryReader = new BinaryReader(fs) { BaseStream = { Position = validator.StartLocationOfContentArray } };

                    //FileExtender Plus files and 
                    //FileExtender/FileExtender Plus-Bundles doesn't include a pds header
                    byte[] content = binaryReader.ReadBytes((int)validator.MinimumArraySize);

                    if (validator.HasValidContent(content))
                    {
                        // The entry is initialized before it is returned, so callers of this
                        // method get a ready entry.
                        var entry = new HmiPdsFile(Parent, System.IO.Path.GetFileName(file), this, validator);
                        entry.Init();
                        return entry;
                    }
                }
            }
            catch (System.UnauthorizedAccessException)
            {
                return null;
            }
            catch (System.IO.IOException)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Queries CardReaderService from workingcontext.
        /// </summary>
        /// <returns></returns>
        private Automation.DomainServices.ICardReaderService GetCardReaderService()
        {
            // The cast throws InvalidCastException if the parent's context is not an IDlc; a
            // loaded service that is not an ICardReaderService comes back as null and makes
            // SetFolderInfo throw.
            return ((IDlc)Parent.Context).WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.CardReaderService") as Siemens.Automation.DomainServices.ICardReaderService; 
        }

        /// <summary>
        /// Set from the slot info in SetFolderInfo; IsReadOnly ORs it into every file's answer.
        /// </summary>
        private bool m_readOnlyDrive; 
        /// <summary>
        /// Drive letter of the slot, used as the root of the file watcher and to place unrooted
        /// mapping paths.
        /// </summary>
        private string m_drive;
        #endregion
    }
}
