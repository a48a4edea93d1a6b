/*
 * Keeps a registry, per folder path, of weak references to the browsable collections it hands out,
 * and pushes file additions and removals into the ones still alive. CreateNewCollection builds a
 * collection and registers it as a Payload under its folder key. It then fills the collection with
 * BrowsableFile wrappers, project-folder providers for qualifying subdirectories and providers for
 * qualifying .zip archives. AddFile and RemoveFile turn a full path into the same kind of key and
 * apply the change to every live collection for that folder. Dead or disposed collections are
 * pruned during that pass.
 */
using System.Collections.Generic;
using System.IO.Compression;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>
    /// This class handle the collections for all folders
    /// </summary>
    internal class BrowsableFileCollectionManager
    {
        ///<summary/>
        public BrowsableFileCollectionManager()
        {
            m_payloadDictionary = new Dictionary<string, List<Payload>>();
            // Cached file wrappers per folder key; CreateBrowsableCollection copies them into each
            // new collection.
            m_fileDictionary = new Dictionary<string, List<BrowsableFile>>();
        }


        #region New Collections

        internal BrowsableCollection CreateNewCollection(string folder, ICoreObject parent, IList<HmiPdsFile> entries)
        {
            var retVal = CreateBrowsableCollection(folder);

            // Registration must come before AddFiles, because DoWork only reaches collections
            // already in m_payloadDictionary; reversing the order would leave the new collection
            // without its files.
            AddNewPayload(folder, parent, retVal);
            AddFiles(folder, entries);
            
            if (System.IO.Directory.Exists(folder))
            {
                foreach (var entry in System.IO.Directory.GetDirectories(folder))
                {
                    // GetFiles searches only the top level, so a subdirectory qualifies only when
                    // it directly holds at least one .fwc or .srt file.
                    if (System.IO.Directory.Exists(entry) && 
                        (System.IO.Directory.GetFiles(entry, "*.fwc").Length != 0 ||
                         System.IO.Directory.GetFiles(entry, "*.srt").Length != 0))
                    {
                        retVal.Add(new ProjectFolderProvider(entry, parent));
                    }
                }

                foreach (var entry in System.IO.Directory.GetFiles(folder, "*.zip"))
                {
                    // Archives without a download task entry are left out entirely rather than
                    // shown as plain files here.
                    if (SearchFileInZip(entry))
                    {
                        retVal.Add(new ZipProjectFolderProvider(entry, parent));
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns true only when the archive has a root entry named DownloadTask.xml or
        /// DownloadTaskDeltaRT.xml. A missing file, access and path errors, a file that is not a
        /// valid zip, or other I/O failures are logged and yield false.
        /// </summary>
        private bool SearchFileInZip(string file)
        {
            if (!System.IO.File.Exists(file))
            {
                DownloadUtils.WriteLog(@"File [" + file + @"] does not exist, please try again");
                return false;
            }
            try
            {
                using (var fileStream = new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                {
                    using (var archive = new ZipArchive(fileStream, ZipArchiveMode.Read))
                    {
                        return archive.GetEntry("DownloadTask.xml") != null ||
                            archive.GetEntry("DownloadTaskDeltaRT.xml") != null;
                    }
                }
            }
            catch (System.UnauthorizedAccessException exc)
            {
                DownloadUtils.LogException(this, exc);
            }
            catch (System.IO.PathTooLongException exc)
            {
                DownloadUtils.LogException(this, exc);
            }
            catch (System.IO.InvalidDataException exc)
            {
                DownloadUtils.LogException(this, exc);
            }
            catch (System.IO.IOException exc)
            {
                // IOException is caught last because PathTooLongException derives from it, and C#
                // rejects a catch of a base type placed before a derived one.
                DownloadUtils.LogException(this, exc);
            }
            return false;
        }

        ///<summary/>
        internal void RemoveFile(string filePath)
        {
            // The delegate captures filePath, and DoWork invokes it once per live collection
            // registered for the folder.
            System.Action<Payload> action = delegate(Payload item) { DoRemoveFile(filePath, item); };
            DoWork(action, GetKey(filePath));
        }

        ///<summary/>
        internal void AddFile(string filePath)
        {
            System.Action<Payload> action = delegate(Payload item) { DoAddFile(filePath, item); };
            DoWork(action, GetKey(filePath));
        }

        private string GetKey(string filePath)
        {
            // Strips the file name to get the folder key, e.g. "C:\Data\a.zip" gives "C:\Data\",
            // so the folder passed to CreateNewCollection must match this form, trailing separator
            // included.
            return filePath.Replace(System.IO.Path.GetFileName(filePath), "");
        }


        private BrowsableCollection CreateBrowsableCollection(string folder)
        {
            var retVal = new BrowsableCollection();
            if (m_fileDictionary.ContainsKey(folder))
            {
                foreach (var file in m_fileDictionary[folder])
                {
                    retVal.Add(file);
                }
            }

            return retVal;
        }

        private void AddNewPayload(string folder, ICoreObject parent, BrowsableCollection retVal)
        {
            if (!m_payloadDictionary.ContainsKey(folder))
            {
                m_payloadDictionary[folder] = new List<Payload>();
            }
            var payload = new Payload
            {
                Parent = parent,
                CollectionReference = new System.WeakReference(retVal)
            };

            m_payloadDictionary[folder].Add(payload);
        }

        private void AddFiles(string folder, IList<HmiPdsFile> entries)
        {
            foreach (var file in entries)
            {
                AddFile(folder, file);
            }

        }

        private void AddFile(string folder, HmiPdsFile file)
        {
            System.Action<Payload> action = delegate(Payload item) { DoAddFile(file, item); };
            DoWork(action, folder);
        }

        private void DoWork(System.Action<Payload> work, string folder)
        {
            if (!m_payloadDictionary.ContainsKey(folder))
            {
                return;
            }
            // Dead entries are gathered and removed after the loop, since removing from a List
            // during foreach throws InvalidOperationException.
            var notAlive = new List<Payload>();
            foreach (var item in m_payloadDictionary[folder])
            {
                // An entry counts as live only if its collection has not been garbage collected
                // and has not been disposed.
                if (item.CollectionReference.IsAlive && !((BrowsableCollection)item.CollectionReference.Target).IsDisposed)
                {
                    work(item);
                }
                else
                {
                    notAlive.Add(item);
                }
            }

            foreach (var item in notAlive)
            {
                m_payloadDictionary[folder].Remove(item);
            }
        }
        #endregion

        #region Doers
        private static void DoAddFile(HmiPdsFile file, Payload item)
        {
            // Each live collection gets its own BrowsableFile, and each new wrapper registers
            // itself with the directory mapping service in its constructor.
            var collection = (BrowsableCollection)item.CollectionReference.Target;
            var browsableFile = BrowsableFile.Create(file);
            AddBrowsableToCollection(collection, browsableFile);
        }
        private static void DoAddFile(string filePath, Payload item)
        {
            var collection = (BrowsableCollection)item.CollectionReference.Target;
            // Validators are tried in the order returned; the first one for which
            // TryCreateHmiPdsFile succeeds decides the file type, and if none succeeds nothing is
            // added.
            var factory = PdsFileServiceFactory.CreateFileHelper(item.Parent);
            var validators = PdsFileServiceFactory.CreateFileValidators(item.Parent);
            foreach (var validator in validators)
            {
                var screenPdmFile = factory.TryCreateHmiPdsFile(filePath, validator);
                if (screenPdmFile != null)
                {
                    AddBrowsableToCollection(collection, BrowsableFile.Create(screenPdmFile));
                    break;
                }
            }
        }

        private static void AddBrowsableToCollection(BrowsableCollection collection, BrowsableFile browsableFile)
        {
            // Duplicates are detected by file name through CurrentFile; entries that are not
            // BrowsableFile, such as folder providers, are skipped by the check.
            var isAlreadyInList = false;
            foreach (var inList in collection)
            {
                var inListFile = inList as BrowsableFile;
                if (inListFile != null && inListFile.CurrentFile == browsableFile.CurrentFile)
                {
                    isAlreadyInList = true;
                    break;
                }
            }

            if (!isAlreadyInList)
            {
                collection.Add(browsableFile);
            }
        }

        /// <summary>
        /// Matches by file name only, with a case-sensitive Equals against IPdsFile.CurrentFile,
        /// and removes just the first match; a name not in the collection leaves it unchanged.
        /// </summary>
        private static void DoRemoveFile(string filePath, Payload item)
        {
            var collection = (BrowsableCollection)item.CollectionReference.Target;
            IBrowsable removeItem = null;
            var fileName = System.IO.Path.GetFileName(filePath);
            foreach (var inList in collection)
            {
                var browsable = inList as IPdsFile;
                if (browsable != null && browsable.CurrentFile.Equals(fileName))
                {
                    removeItem = browsable;
                    break;
                }
            }

            if (removeItem != null)
            {
                collection.Remove(removeItem);
            }
        }



        #endregion
        private IDictionary<string, List<Payload>> m_payloadDictionary;
        private IDictionary<string, List<BrowsableFile>> m_fileDictionary;



    }
}
