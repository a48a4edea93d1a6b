/*
 * Gives the same file operations as the local helper, but against a controller's file system
 * reached over an OMS connection. Each public call opens its own connection, gets a
 * RemoteFileAccess, does its work, and releases both in a finally block through CleanUpRFA.
 * InitRFA fills its out parameters step by step, so cleanup can release whatever part was acquired
 * before a failure. Reads ask for Service protection, while Rename and Delete ask for FullAccess.
 * Successful deletes and renames are published through a static EventAggregator, and the watchers
 * built by CreatePDSFileWatcher subscribe to it, so changes made through any helper instance reach
 * every live watcher.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.Interfaces;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;
using OMSPlus = Siemens.Automation.OMSPlus;
using OnlineAccess = Siemens.Automation.OnlineAccess;
using OnlineInterface = Siemens.Automation.OnlineAccess.OnlineInterface;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    internal sealed class OnlineBaseIOHelper : FileIOHelperBase
    {
        /// <summary>
        /// Mask tested against the remote FileInfo mode in IsReadOnly; a clear bit counts as
        /// read-only.
        /// </summary>
        private static uint FileInfoCanBeWritten = 128;

        /// <summary>
        /// Two path forms are kept. m_internalFolder is the device-side path used in remote calls,
        /// and Folder prefixes it with the parent's Id; for example, Id 7 and DirectoryPath "Pds"
        /// give "Pds/" and "7::Pds/".
        /// </summary>
        public OnlineBaseIOHelper(ICoreObject parent) : base(parent)
        {
            // get objectinfo of directory
            var objectInfo = DMSHelper.ResolveDirectoryPath(parent);
            // store internal folder information
            m_internalFolder = objectInfo.DirectoryPath + "/";
            // calculate and store folder information
            Folder = parent.Id + "::" + m_internalFolder;
        }

        /// <summary>
        /// The watcher gets no notifications from the device; it only hears the events this class
        /// raises after its own successful Delete and Rename. The handlers are removed when the
        /// watcher signals IsDisposing, so a disposed watcher drops out of the shared delegates.
        /// </summary>
        public override IPdsFileWatcher CreatePDSFileWatcher()
        {
            var fw = new FakeOnlineFileWatcher(Folder);

            EventAggregator.Singleton.Deleted += fw.FileDeleted;
            EventAggregator.Singleton.Created += fw.FileCreated;
            EventAggregator.Singleton.Renamed += fw.FileRenamed;

            fw.IsDisposing += () =>
            {
                EventAggregator.Singleton.Deleted -= fw.FileDeleted;
                EventAggregator.Singleton.Created -= fw.FileCreated;
                EventAggregator.Singleton.Renamed -= fw.FileRenamed;
            };

            return fw;
        }

        /// <summary>
        /// A single process-wide instance holds plain delegate fields rather than events, so any
        /// code in the assembly can combine or invoke them. The Fire methods copy a field before
        /// the null check, so an unsubscribe on another thread can't null it between the check and
        /// the call.
        /// </summary>
        internal class EventAggregator
        {
            private EventAggregator() { }

            private static EventAggregator s_eventAggregator = new EventAggregator();

            public static EventAggregator Singleton { get { return s_eventAggregator; } }

            internal FileDeletedEventHandler Deleted;

            internal FileCreatedEventHandler Created;

            internal FileRenamedEventHandler Renamed;
        }
        #region Public Interface

        public override string GetCreationTime(string name)
        {
            // Returns an empty string when the connection can't be set up or the file info can't
            // be read.
            OMSPlus.Managed.RemoteFileAccess rfa = null;
            IConnectionService connectionService = null;
            OnlineInterface.IOMSConnection omsConnection = null;
            string creationTime = string.Empty;
            OMSPlus.Managed.FileInfo rfaInfo = new OMSPlus.Managed.FileInfo();

            try
            {
                if (!InitRFA(NeededProtectionLevel.Service, out rfa, out connectionService, out omsConnection)
                    || rfa == null || connectionService == null || omsConnection == null)
                {
                    return creationTime;
                }

                var strFileName = CombineOnlinePathComponents(name);

                var ret = rfa.GetFileInfo(strFileName, ref rfaInfo);
                if (ret.Failed)
                {
                    return creationTime;
                }

                // ctime is taken as seconds since the Unix epoch, so 3600 gives one hour past its
                // start; the text is formatted with the current culture.
                var time = new DateTime(1970, 1, 1).AddSeconds(rfaInfo.ctime);
                creationTime = time.ToString();

                return creationTime;
            }
            finally
            {
                CleanUpRFA(rfa, connectionService, omsConnection);
            }
        }

        public override bool FileExists(string name)
        {
            RemoteFileAccess rfa = null;
            IConnectionService connectionService = null;
            OnlineInterface.IOMSConnection omsConnection = null;

            try
            {
                // A failed connection and a missing file both report false, so callers can't tell
                // them apart.
                if (!InitRFA(NeededProtectionLevel.Service, out rfa, out connectionService, out omsConnection) || rfa == null || connectionService == null || omsConnection == null)
                {
                    return false;
                }

                string strFileName = this.CombineOnlinePathComponents(name);

                OMSPlus.Managed.FileInfo rfaInfo = new OMSPlus.Managed.FileInfo();
                Error ret = rfa.GetFileInfo(strFileName, ref rfaInfo);
                if (ret.Failed)
                {
                    return false;
                }

                return true;
            }
            finally
            {
                CleanUpRFA(rfa, connectionService, omsConnection);
            }
        }

        /// <summary>
        /// Returns true when the file's mode lacks the FileInfoCanBeWritten bit, or when the remote
        /// boolean read below is true. Any failure along the way, including a connection failure,
        /// yields false.
        /// </summary>
        public override bool IsReadOnly(string name)
        {
            Error errorCode;
            RemoteFileAccess rfa = null;
            IConnectionService connectionService = null;
            OnlineInterface.IOMSConnection omsConnection = null;

            try
            {
                if (!InitRFA(NeededProtectionLevel.Service, out rfa, out connectionService, out omsConnection) || rfa == null || connectionService == null || omsConnection == null)
                {
                    return false;
                }

                var strFileName = this.CombineOnlinePathComponents(name);

                OMSPlus.Managed.FileInfo rfaInfo = new OMSPlus.Managed.FileInfo();
                errorCode = rfa.GetFileInfo(strFileName, ref rfaInfo);

                Value value = new Value();
                // The callback clears this, and the wait loop below polls it.
                bool doWait = true;
                if (!errorCode.Failed)
                {
                    // Runs when the remote read completes. It copies the returned value only if
                    // the request has not failed so far, and it always releases the wait.
                    OMSPlus.Managed.ClientSession.GetVariableRemoteCBHandler Delegate = (callbackData, rid, aid, retValue) =>
                        {
                            if (!errorCode.Failed)
                            {
                                errorCode = value.CopyValue(retValue);
                            }
                            doWait = false;
                        };

                    // The Rid and Aid are passed as given, and the variable they address is read
                    // as a bool into isSWAdmin.
                    errorCode = omsConnection.ClientSession.GetVariableRemoteCB(new Rid(51), new Aid(4289), Delegate);
                }

                // Only an in-process reply means the answer arrives later through the callback, so
                // the thread polls every 10 ms until doWait is cleared; any other non-failed code
                // reads value at once.
                if (!errorCode.Failed && errorCode.Code == Siemens.Automation.OMSPlus.Managed.ErrorCode.ERR_IN_PROCESS)
                {
                    while (doWait)
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                }

                bool isSWAdmin = false;

                if (!errorCode.Failed)
                {
                    errorCode = value.GetValue(ref isSWAdmin);
                }

                if (errorCode.Failed)
                {
                    return false;
                }

                // For example, a mode without the 128 bit gives true even when isSWAdmin is false.
                return (rfaInfo.mode & OnlineBaseIOHelper.FileInfoCanBeWritten) == 0 || isSWAdmin;
            }
            finally
            {
                CleanUpRFA(rfa, connectionService, omsConnection);
            }
        }

        public override bool Rename(string oldName, string newName)
        {
            RemoteFileAccess rfa = null;
            IConnectionService connectionService = null;
            OnlineInterface.IOMSConnection omsConnection = null;

            try
            {
                // Renaming needs FullAccess legitimation, a stronger level than the Service level
                // used for reads.
                if (!InitRFA(NeededProtectionLevel.FullAccess, out rfa, out connectionService, out omsConnection) || rfa == null || connectionService == null || omsConnection == null)
                {
                    return false;
                }

                string strOldFullPath = this.CombineOnlinePathComponents(oldName);
                string strNewFullPath = this.CombineOnlinePathComponents(newName);
                Error ret = rfa.RenameFile(strOldFullPath, strNewFullPath);

                if (ret.Failed)
                {
                    return false;
                }

                // The new path is read back, and the rename event is raised only once the file is
                // visible under its new name.
                OMSPlus.Managed.FileInfo fileInfo = new OMSPlus.Managed.FileInfo();
                Error getFileInfoError = rfa.GetFileInfo(strNewFullPath, ref fileInfo);
                if (getFileInfoError.Failed)
                {
                    return false;
                }
                else
                {
                    // The event arguments are internal device paths, without the Id prefix that
                    // Folder carries.
                    FireFileRenamedEvent(strOldFullPath, strNewFullPath);
                }

                return true;
            }
            finally
            {
                CleanUpRFA(rfa, connectionService, omsConnection);
            }
        }

        /// <summary>
        /// errorString is never written here, so on failure the caller keeps whatever value it
        /// passed in.
        /// </summary>
        public override bool Delete(string name, ref string errorString)
        {
            var fileNameWithPath = CombineOnlinePathComponents(name);

            Error ret;
            RemoteFileAccess rfa = null;
            IConnectionService connectionService = null;
            OnlineInterface.IOMSConnection omsConnection = null;

            try
            {
                if (!InitRFA(NeededProtectionLevel.FullAccess, out rfa, out connectionService, out omsConnection) || rfa == null || connectionService == null || omsConnection == null)
                {
                    return false;
                }

                //Error with name is not possible - already checked via folder
                UInt32 handle = 0;
                // Opening read-write and closing at once acts as a probe: a file that can't be
                // opened for writing is not deleted, and false is returned.
                ret = rfa.OpenFile(fileNameWithPath, RemoteFileAccess.FileAccessMode.FILEACCESSMODE_READ_WRITE, ref handle);
                if (ret.Failed)
                {
                    return false;
                }

                ret = rfa.CloseFile(handle);
                if (ret.Failed)
                {
                    return false;
                }

                ret = rfa.DeleteFile(fileNameWithPath);
                if (ret.Failed)
                {
                    //Either defective projecttree, multiple HMI project open or insufficient file access permissions
                    //Not again possible to destinguish between defective projecttree and multiple HMI project open
                    return false;
                }

                // The deleted path is built from Folder, so it carries the Id prefix, such as
                // "7::Pds/a.bin", unlike the rename event's paths.
                FireFileDeletedEvent(Folder + name);
                return true;
            }
            finally
            {
                CleanUpRFA(rfa, connectionService, omsConnection);
            }
        }

        /// <summary>
        /// Invokes every subscribed watcher synchronously on the calling thread.
        /// </summary>
        private void FireFileDeletedEvent(string omsPath)
        {
            var deleted = OnlineBaseIOHelper.EventAggregator.Singleton.Deleted;
            if (deleted != null)
            {
                deleted(omsPath);
            }
        }

        private void FireFileRenamedEvent(string oldFullPath, string newFullPath)
        {
            var renamed = EventAggregator.Singleton.Renamed;
            if (renamed != null)
            {
                renamed(oldFullPath, newFullPath);
            }
        }

        /// <summary>
        /// Entries are only appended, so items already in the list stay, and each added entry still
        /// needs Init, which runs in the finally block.
        /// </summary>
        public override bool GetFilesFromDirectory(ref IList<HmiPdsFile> entries)
        {
            RemoteFileAccess rfa = null;
            IConnectionService connectionService = null;
            OnlineInterface.IOMSConnection omsConnection = null;

            try
            {
                if (!InitRFA(NeededProtectionLevel.Service, out rfa, out connectionService, out omsConnection) || rfa == null || connectionService == null || omsConnection == null)
                {
                    return false;
                }

                UInt32 handle = 0;
                // Trailing spaces and slashes are stripped for OpenDir, so "Pds/" becomes "Pds".
                string dirPath = m_internalFolder.TrimEnd(new char[] { ' ', '/', '\\' });
                Error ret = rfa.OpenDir(dirPath, ref handle);
                if (ret.Failed)
                {
                    return false;
                }

                Value dirEntriesValue = null;
                // At most 1024 entries are read in one call, so any further entries in a larger
                // folder are not listed. The handle is closed before the result is checked,
                // because only the returned values are used afterwards.
                ret = rfa.ReadDir(handle, ref dirEntriesValue, 1024, RemoteFileAccess.DirEntryFilter.DIR_DEFAULT); // read max 1024 elements
                rfa.CloseDir(handle);
                if (ret.Failed)
                {
                    return false;
                }

                // parse dir entries and detect classification
                ICollection<IFileValidator> fileValidators = PdsFileServiceFactory.CreateFileValidators(Parent);

                // items may be empty
                for (uint i = 0; i < dirEntriesValue.ElementCount; i++)
                {
                    // Each directory entry holds a bare file name, which is then joined to the
                    // internal folder for remote calls.
                    Value folderEntry = new Value();
                    ret = dirEntriesValue.GetValue(i, ref folderEntry);
                    if (ret.Failed)
                    {
                        continue;
                    }

                    string folder = "";
                    ret = folderEntry.GetValue(ref folder);
                    if (ret.Failed)
                    {
                        continue;
                    }

                    var fileNameWithPath = CombineOnlinePathComponents(folder);

                    // Validators are tried in order, and the loop breaks on the first match, so a
                    // file is added at most once.
                    foreach (var validator in fileValidators)
                    {
                        if (!validator.HasValidName(folder))
                        {
                            continue;
                        }

                        // Files too small to cover the header region are skipped before any read;
                        // for example, a start of 16 and a minimum of 64 need at least 80 bytes.
                        OMSPlus.Managed.FileInfo fInfo = new OMSPlus.Managed.FileInfo();
                        ret = rfa.GetFileInfo(fileNameWithPath, ref fInfo);
                        if (ret.Failed)
                        {
                            //too many errors possible to print in output or prompt a msg to the user
                            continue;
                        }
                        else 
                        {
                            //file too small for header expected
                            if (fInfo.size < validator.StartLocationOfContentArray + validator.MinimumArraySize)
                            {
                                continue;
                            }
                        }

                        UInt32 fileHandle = 0;
                        
                        byte[] content = new byte[validator.MinimumArraySize];
                        ret = rfa.OpenFile(fileNameWithPath, RemoteFileAccess.FileAccessMode.FILEACCESSMODE_READ_ONLY, ref fileHandle);
                        if (!ret.Failed)
                        {
                            UInt32 readBytes = 0;
                            // Reads MinimumArraySize bytes starting at the validator's offset; a
                            // short read counts as no match for this validator.
                            ret = rfa.ReadFile(fileHandle, ref content, validator.MinimumArraySize, validator.StartLocationOfContentArray, ref readBytes);

                            if (!ret.Failed && readBytes >= validator.MinimumArraySize)
                            {
                                rfa.CloseFile(fileHandle);

                                if (validator.HasValidContent(content))
                                {
                                    // Init is not called here; the finally block runs it after the
                                    // connection is released.
                                    var entry = new HmiPdsFile(Parent, folder, this, validator);
                                    entries.Add(entry);
                                    break;
                                }
                            }
                        }
                    }

                    // Each directory entry value is disposed after its validators are tried.
                    folderEntry.Dispose();
                }

                return true;
            }
            finally
            {
                // Cleanup runs first, then Init runs on every entry in the list, on success and on
                // early return alike, including entries the caller added before the call.
                CleanUpRFA(rfa, connectionService, omsConnection);

                foreach (var entry in entries)
                {
                    entry.Init();
                }
            }
        }

        public override Type ParentDeviceType
        {
            // InitRFA looks up the nearest ancestor of this type as the target to connect to.
            get { return typeof(Automation.DomainModel.OnlineControllerTargetData); }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Returns null if any link from Parent to the DLC manager is missing, which makes InitRFA
        /// fail.
        /// </summary>
        private IConnectionService GetConnectionService()
        {
            if (this.Parent == null || this.Parent.Context == null)
            {
                return null;
            }

            // QueryInterface DLC
            IDlc dlc = this.Parent.Context as IDlc;
            if (dlc == null || dlc.WorkingContext == null || dlc.WorkingContext.DlcManager == null)
            {
                return null;
            }

            //Get Connection service
            return dlc.WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.ConnectionService") as IConnectionService;
        }

        /// <summary>
        /// Before each early return, every out parameter is either null or the object already
        /// acquired, so the callers' finally blocks can always pass them to CleanUpRFA. The steps
        /// run in this order: connection service, target ancestor, OMS connection, legitimation,
        /// RemoteFileAccess, then Init. The first failure stops the chain.
        /// </summary>
        private bool InitRFA(NeededProtectionLevel neededProtectionLevel, out RemoteFileAccess rfa, out IConnectionService connectionService, out OnlineInterface.IOMSConnection omsConnection)
        {
            rfa = null;
            connectionService = GetConnectionService();
            omsConnection = null;
            if (connectionService == null)
            {
                return false;
            }

            // Get OMS ParentObjectType
            ICoreObject objectType = OFHelper.GetSpecificParentObjectType(Parent, this.ParentDeviceType);
            if (objectType == null)
            {
                return false;
            }

            // Create OMS connection object
            omsConnection = connectionService.TryConnect(objectType, "OMS", OnlineConnectionModes.Normal, null) as OnlineInterface.IOMSConnection;
            if (omsConnection == null)
            {
                return false;
            }

            // legitimate connection /////////////////////////////////////////////
            if (!LegitimateOmsConnection(omsConnection, neededProtectionLevel))
            {
                return false;
            }

            // create RFA class
            rfa = omsConnection.ClientSession.GetRemoteFileAccess();
            if (rfa == null)
            {
                return false;
            }

            //Connection pending.
            if (rfa.Init().Failed)
            {
                return false;
            }

            return true;
        }

        private bool LegitimateOmsConnection(OnlineInterface.IOMSConnection omsConnection, NeededProtectionLevel neededProtectionLevel)
        {
            ILegitimationService legitService = null;
            if (!Parent.IsDeleted || !Parent.IsDeleting) //Not in projecttree while deleting
            {
                IDlc dlc = (IDlc)this.Parent.Context;
                legitService = dlc.WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.LegitimationService") as ILegitimationService;
            }

            // Without a legitimation service the connection is refused, so InitRFA returns false
            // before any file access object is created.
            if (legitService == null)
            {
                return false;
            }

            // Call LegitimateConn method associated with OMS connection.
            if (!legitService.Legitimate(omsConnection, neededProtectionLevel, useCache: true))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Releases the file access object, and disposes the connection only while it is still
        /// Online; a connection in any other state is left as it is.
        /// </summary>
        private static void CleanUpRFA(OMSPlus.Managed.RemoteFileAccess rfa, IConnectionService connectionService, OnlineInterface.IOMSConnection omsConnection)
        {
            if (rfa != null)
            {
                rfa.Release();
            }


            if ((omsConnection != null) && (connectionService != null)
                && omsConnection.State == OnlineAccess.OnlineInterface.OamConnectionState.Online)
            {
                connectionService.DisposeConnection(omsConnection);
            }
        }

        //Does not check if the directory ends with Pds or not
        private string CombineOnlinePathComponents(string oldName)
        {
            // This is plain concatenation: "Pds/" and "a.bin" give "Pds/a.bin", which relies on
            // the trailing slash added in the constructor.
            return m_internalFolder + oldName;
        }

        /// <summary>
        /// Device-side folder path ending in '/', set once in the constructor.
        /// </summary>
        private string m_internalFolder;         
        #endregion
    }
}
