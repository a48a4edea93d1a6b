namespace Siemens.Welrator.Hmi.Transfer
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    using Siemens.Automation.Basics;
    using Siemens.Automation.CommonServices;
    using Siemens.Automation.DomainServices;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Device;

    /// <summary>
    /// BL to do the actual download
    /// </summary>
    public class OfflineDownloadService : IDlc, ICheckBeforeDownload, IDownload
    {
        #region Private members

        /// <summary>
        /// Working context used to have the compiler etc.
        /// </summary>
        IWorkingContext m_workingContext;
        /// <summary>
        /// Holds all the ones used by the BL
        /// </summary>
        Dictionary<int, IHmiLoader> m_Loader;
        #endregion
        #region Construction

        /// <summary>
        /// Constructs this Object.
        /// </summary>
        public OfflineDownloadService()
        {
        }

        #endregion

		#region Properties

        public  IWorkingContext WorkingContext
        {
            get
            {
                return m_workingContext;
            }
            private set
            {
                m_workingContext = value;
            }
        }
		#endregion
             
        #region IDlc Members

        public void PostAttach()
        {
            m_Loader = new Dictionary<int, IHmiLoader>();
        }

        public bool Attach(IWorkingContext workingContext)
        {
            WorkingContext = workingContext;
            return true;
        }

        public IDlc Clone(IWorkingContext workingContext)
        {
            return null;
        }

        public PreDetachResults CanUnload
        {
            get { return PreDetachResults.Ok; }
        }

        public void PreDetach()
        {
            // Nothing to do here.
        }

        public void Detach()
        {
            WorkingContext = null;
        }

        public string ClassName
        {
            get { return GetType().FullName; }
        }

        #endregion

        #region ICheckBeforeDownload Members

        /// <summary>
        /// Prepare the later call to CheckForNeedCompile or ExpandDownload or CheckBeforeDownload.
        /// </summary>
        /// <param name="id">A task id previously used to call this method.</param>
        /// <param name="command">The current download command to process.</param>
        /// <param name="messagePathFactory">This interface can be used to create message paths to different messages.</param>
        /// <param name="loadMessageHeadline">This interface is used to write a description for the current domain service.</param>
        /// <param name="loadConnection">load connection, that is working on .</param>
        /// <param name="loadData">Load Data.</param>
        /// <param name="loadCommonData">Load common data.</param>
        void ICheckBeforeDownload.Init
        (
            int id,
            ICommand command,
            IMessagePathFactory messagePathFactory,
            ILoadMessageHeadline loadMessageHeadline,
            ILoadConnection loadConnection,
            ILoadData loadData,
            ILoadCommonData loadCommonData
        )
        {
            if (command == null)
                throw new ArgumentNullException("command");

            if (messagePathFactory == null)
                throw new ArgumentNullException("messagePathFactory");

            if (loadData == null)
                throw new ArgumentNullException("loadData");

            // The id must be unused: each task id owns exactly one loader until a Dispose clears
            // the whole map, so a second Init for the same id throws here rather than overwriting
            // a live loader.
            if (m_Loader.ContainsKey(id))
                throw new ArgumentException("A check is already performed for id: " + id.ToString(CultureInfo.InvariantCulture), "id");

            // Only offline HMI loads are served; the comparison is ordinal-insensitive to culture
            // but case-sensitive, so "hmioffline" is rejected.
            if (!loadData.LoadType.Equals("HmiOffline", StringComparison.InvariantCulture))
                throw new InvalidOperationException("This BL should only be called for the LoadType \"HmiOffline\"");

            // Only the first command object is used to find the device, and it must be an
            // ICoreObject; an empty list or a first object of another kind is rejected.
            if (0 == command.CommandObjects.Count || !(command.CommandObjects[0] is ICoreObject))
                throw new ArgumentException("No CommandObjects.", "command");

            IHmiDevice device = DownloadUtils.GetCurrentDevice(command.CommandObjects[0] as ICoreObject);

            // The loader is chosen by the device's runtime compiler family; the entry is added
            // before the null check, so a null loader stays in the map under this id and later
            // calls for it find the key.
            this.m_Loader.Add(id, RuntimeCompilerFamilyData.RuntimeCompilerFamilyDataFactory.Singleton.GetRuntimeCompilerFamilyData(device.RuntimeCompilerFamily).GetLoader(device, WorkingContext, command));
            if (this.m_Loader[id] == null)
                throw new ArgumentException("NO loader for " + device.DisplayNameLocalized);

            // The loader receives the check-phase context here; the download-phase context comes
            // later in IDownload.Init.
            this.m_Loader[id].InitCheck(messagePathFactory, loadMessageHeadline, loadConnection, command);
        }

        /// <summary>
        /// Check if objects -that have been added within a project to the download command - need recompilation. 
        /// </summary>
        /// <param name="id">A task id previously used to call this method.</param>
        /// <param name="objectsToCompileList">Contains a list of core objects that need to be compiled before download.</param>
        /// <returns>Returns false, if the recompilation could not be made and the download should be cancelled.</returns>
        bool ICheckBeforeDownload.CheckForNeedCompile(int id, IList<NeedCompile> objectsToCompileList)
        {
            // Every per-id call requires a prior Init for the same id, otherwise the lookup below
            // would throw KeyNotFoundException instead of this clearer message.
            if (!this.m_Loader.ContainsKey(id))
                throw new ArgumentException("No initialisation was performed for id: " + id.ToString(CultureInfo.InvariantCulture), "id");

            // A null loader yields false, which cancels the download.
            bool Result = false;
            if (this.m_Loader[id] != null)
                Result = this.m_Loader[id].CheckForNeedCompile(objectsToCompileList);

            return Result;
        }

        /// <summary>
        /// This method can be used to expand the download commands additional objects list with objects,
        /// that have to be downloaded besides the regular source code of the device.
        /// </summary>
        /// <param name="id">A task id previously used to call this method.</param>
        /// <param name="additionalObjectsToDownloadList">A list of additional objects that can be added.
        /// These objects will be handed over to IDownload.Download(). Only the download is called (if no CheckBeforeDownload needed).</param>
        /// <returns>Return false to cancel the download.</returns>
        bool ICheckBeforeDownload.ExpandDownload(int id, IList<ExpandDownload> additionalObjectsToDownloadList)
        {
            if (!this.m_Loader.ContainsKey(id))
                throw new ArgumentException("No initialisation was performed for id: " + id.ToString(CultureInfo.InvariantCulture), "id");

            // No additional objects are ever added, and returning false cancels the download
            // whenever the framework calls this.
            return false;
        }

        /// <summary>
        /// This method will be called after IDeviceCompiler.CheckForNeedCompile() and before calling IDownload.Download().
        /// Perform configuration or parameter checks here.
        /// </summary>
        /// <param name="id">A task id previously used to call this method.</param>
        void ICheckBeforeDownload.CheckBeforeDownload(int id)
        {
            if (!this.m_Loader.ContainsKey(id))
                throw new ArgumentException("No initialisation was performed for id: " + id.ToString(CultureInfo.InvariantCulture), "id");

            // A null loader makes this check a no-op.
            if (this.m_Loader[id] != null)
                this.m_Loader[id].CheckAndModifyDownloadRequest();
        }

        /// <summary>
        /// Clean all prepared data.
        /// </summary>
        void ICheckBeforeDownload.Dispose()
        {
            // Every stored loader is cleaned up; a null entry left by a failed Init is skipped.
            foreach(IHmiLoader to_clean in this.m_Loader.Values)
                if (to_clean != null)
                    to_clean.CleanUp();

            // A fresh map is assigned rather than cleared so ids can be reused by the next Init.
            this.m_Loader = new Dictionary<int, IHmiLoader>();
        }

        #endregion

        #region IDownload Members

        /// <summary>
        /// Prepare the later call to CalculateTotalDownloadSize, PreDeviceDownload, PreTargetDownload, Download, PostTargetDownload or PostDeviceDownload.
        /// </summary>
        /// <param name="id">A task id previously used to call this method.</param>
        /// <param name="command">The current download command to process.</param>
        /// <param name="messagePathFactory">This interface can be used to create message paths to different messages.</param>
        /// <param name="loadMessageHeadline">This interface is used to write a description for the current domain service.</param>
        /// <param name="loadConnection">load connection, that is working on .</param>
        /// <param name="domainServiceProcessState">Used by domain services, that support to reconnect to the target device after a system boot.</param>
        /// <param name="loadData">Load Data.</param>
        /// <param name="loadCommonData">Load common data.</param>
        void IDownload.Init(int id, ICommand command, IMessagePathFactory messagePathFactory, ILoadMessageHeadline loadMessageHeadline, ILoadConnection loadConnection, IDomainServiceProcessState domainServiceProcessState, ILoadData loadData, ILoadCommonData loadCommonData)
        {
            if (command == null)
                throw new ArgumentNullException("command");

            if (loadData == null)
                throw new ArgumentNullException("loadData");

            // The download phase reuses the loader created in ICheckBeforeDownload.Init; without
            // that earlier call for the same id there is nothing to download with.
            if (!this.m_Loader.ContainsKey(id))
                throw new ArgumentException("No CheckBeforeDownload was used for id: " + id.ToString(CultureInfo.InvariantCulture), "id");

            if (!loadData.LoadType.Equals("HmiOffline", StringComparison.InvariantCulture))
                throw new InvalidOperationException("This BL should only be called for the LoadType \"HmiOffline\"");

            if (0 == command.CommandObjects.Count || !(command.CommandObjects[0] is ICoreObject))
                throw new ArgumentException("No CommandObjects.", "command");

            // The device is resolved again here only to pass its target and, on failure, its
            // display name.
            IHmiDevice device = DownloadUtils.GetCurrentDevice(command.CommandObjects[0] as ICoreObject);
            if (this.m_Loader[id] == null)
                throw new ArgumentException("NO loader for " + device.DisplayNameLocalized);

            // The service passes itself so the loader can refer back to it during the download.
            this.m_Loader[id].InitDownload(this, messagePathFactory, domainServiceProcessState, loadMessageHeadline, device.Target, command);
        }

        /// <summary>
        /// Returns a value indicating whether the total download size could be calculated. Called optionally by the framework after the call of <see cref="CheckBeforeDownload"/> method.
        /// </summary>
        /// <param name="id">A task id previously used to call this method.</param>
        /// <returns>Returns true if the value of <see cref="CalculateTotalDownloadSize"/> is valid.</returns>
        bool IDownload.CanCalculateTotalDownloadSize(int id)
        {
            if (!this.m_Loader.ContainsKey(id))
                throw new ArgumentException("A check is already performed for id: " + id.ToString(CultureInfo.InvariantCulture), "id");

            // No null check: a null loader for this id throws NullReferenceException.
            return this.m_Loader[id].CanCalculateTotalDownloadSize();
        }

        /// <summary>
        /// Returns the total download size. Called optionally by the framework after the call of <see cref="CheckBeforeDownload"/> method.
        /// </summary>
        /// <param name="id">A task id previously used to call this method.</param>
        /// <returns>Returns the total download size, only if <see cref="CanCalculateTotalDownloadSize"/> method returns true.</returns>
        long IDownload.CalculateTotalDownloadSize(int id)
        {
            if (!this.m_Loader.ContainsKey(id))
                throw new ArgumentException("A check is already performed for id: " + id.ToString(CultureInfo.InvariantCulture), "id");
            // The value is only meaningful when CanCalculateTotalDownloadSize returned true for
            // the same id.
            return this.m_Loader[id].CalculateTotalDownloadSize();
        }

        /// <summary>
        /// This method will be called before the domain service device will download its files to the device.
        /// </summary>
        /// <param name="id">A task id previously used to call this method.</param>
        bool IDownload.PreDeviceDownload(int id)
        {
            if (!this.m_Loader.ContainsKey(id))
                throw new ArgumentException("A check is already performed for id: " + id.ToString(CultureInfo.InvariantCulture), "id");

            return true;
        }

        /// <summary>
        /// This method will be called before the domain service target will download its files to the device.
        /// </summary>
        /// <param name="id">A task id previously used to call this method.</param>
        bool IDownload.PreTargetDownload(int id)
        {
            if (!this.m_Loader.ContainsKey(id))
                throw new ArgumentException("A check is already performed for id: " + id.ToString(CultureInfo.InvariantCulture), "id");

            return true;
        }

        /// <summary>
        /// Generally download things down to the device.
        /// </summary>
        /// <param name="id">A task id previously used to call this method.</param>
        /// <returns>Returns false to cancel the download process.</returns>
        bool IDownload.Download(int id)
        {
            bool Result = false;

            if (!this.m_Loader.ContainsKey(id))
                throw new ArgumentException("No initialisation was done for id: " + id.ToString(CultureInfo.InvariantCulture), "id");

            if (this.m_Loader[id] != null)
            {
                // CleanUp runs right after Download whatever the result, but not if Download
                // throws; Dispose later calls CleanUp again on the same loader.
                Result = this.m_Loader[id].Download();

                this.m_Loader[id].CleanUp();
            }
            return Result;
        }

        /// <summary>
        /// This method will be called after the domain service target has downloaded its files to the device.
        /// </summary>
        /// <param name="id">A task id previously used to call this method.</param>
        bool IDownload.PostTargetDownload(int id)
        {
            if (!this.m_Loader.ContainsKey(id))
                throw new ArgumentException("No initialisation was done for id: " + id.ToString(CultureInfo.InvariantCulture), "id");

            return true;
        }

        /// <summary>
        /// This method will be called after the domain service device has downloaded its files to the device.
        /// </summary>
        /// <param name="id">A task id previously used to call this method.</param>
        /// <returns>Returns false to cancel the download process.</returns>
        bool IDownload.PostDeviceDownload(int id)
        {
            if (!this.m_Loader.ContainsKey(id))
                throw new ArgumentException("No initialisation was done for id: " + id.ToString(CultureInfo.InvariantCulture), "id");

            // No null check: a null loader for this id throws NullReferenceException.
            return this.m_Loader[id].PostDownload();
        }

        /// <summary>
        /// Clean all prepared data.
        /// </summary>
        void IDownload.Dispose()
        {
            foreach (IHmiLoader to_clean in this.m_Loader.Values)
                if (to_clean != null)
                    to_clean.CleanUp();
            // Same reset as the check-phase Dispose; both share the one map, so whichever runs
            // first ends all tasks.
            this.m_Loader = new Dictionary<int, IHmiLoader>();
        }
        #endregion
    }
}
