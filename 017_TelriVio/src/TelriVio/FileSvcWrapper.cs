using System;

namespace TelriVio
{
	#region Extended Structures
	#region WrapperNode
	/// <summary>
	///  File information.
	/// </summary>
	public partial class WrapperNode
	{
		/// <summary>
		/// Constructor;
		/// </summary>
		public WrapperNode()
		{
		}
		/// <summary>
		/// Path as requested by the caller.
		/// </summary>
		private string m_strPath;
		/// <summary>
		/// Resolved path on the control, which may differ from the requested one.
		/// </summary>
		private string m_strRealPath;
		private bool m_bFolder;
		private string m_strBaseName;
		private string m_strAccessMask;
		/// <summary>
		/// The size is a 32-bit int, so it cannot hold a file of 2 GiB or more.
		/// </summary>
		private int m_nSize;
		private DateTime m_dtLastWriteTimestamp;
		private DateTime m_dtCreatedTimestamp;
		private string m_wstrDescription;
	}
	#endregion
	#region Status/Control
	/// <summary>
	///  Carries common file service error codes and the path corresponding to the error.
	/// </summary>
	public class SlFileSvcStatus
	{
		/// <summary>
		/// Error code.
		/// </summary>
		public int Error;
		/// <summary>
		/// Path pointing to the path of the error.
		/// </summary>
		public string Path;
	}
	#endregion
	#endregion

	#region Public Interfaces
	/// <summary>
	/// C++-Wrapper for ELSAVEL FileSvcEx.
	/// This Wrapper allows managed C# access to the FileSvcEx functionality of ELSAVEL Solutionline. 
	/// </summary>
	public partial class FileSvcWrapper : IDisposable
    {
        #region Private Members

        #region Attributes
        /// <summary>
        /// Native file service, its callback and the SlCap handle are owned by this wrapper and
        /// freed during dispose.
        /// </summary>
        private unsafe SlFileSvcEx* m_pFileSvc;
        private unsafe SlFileSvcCb* m_pFileSvcCb;
        /// <summary>
        /// An empty server name leaves paths unchanged in ProvideServerPath; it must not be null,
        /// since its Length is read.
        /// </summary>
        private string m_Server;
        private unsafe SlCap* m_pSlCap;
        /// <summary>
        /// Service provider callback.
        /// </summary>
        private unsafe DataSvcCapCb* m_pBlockTransferCb;
        /// <summary>
        /// Flags for the current block transfer; the end-of-file flag applies only to an
        /// asynchronous write.
        /// </summary>
        private bool m_bBlockTransferActive;
        private bool m_bWriteAsyncEof;
        #endregion

        #region Delegates
		/// <summary>
		/// Client supplied handlers for the native callbacks.
		/// </summary>
		private SlListCompleted m_dListCompleted;
		private SlCompleted m_dCompleted;
		private SlProgress m_dProgress;
		private SlCanceled m_dCanceled;
		private SlMounted m_dMounted;
		private SlUnmounted m_dUnmounted;
		private SlNewBlockTransferData m_dNewBlockTransferData;
		private SlProvideBlockTransferData m_dProvideBlockTransferData;
		private SlMultiFuncCompleted m_dMultiFuncCompleted;
		#endregion

        #region Database Attributes
        /// <summary>
        /// Request id of the running operation and of the last one cancelled, so a cancel can be
        /// matched to its request.
        /// </summary>
        private int m_nActRequestId;
		private int m_nPrevCancelRequestId;
		private bool m_bForceOverwrite;
		#endregion

        #region Callback Delegate Attributes
        //Callback Delagates
		/// <summary>
		/// Callback for the result of ListFiles, CountFiles, FindFiles, FindNCFiles and FindMDFiles.
		/// </summary>
		private OnListCompletedDelegate m_OnListCompletedDelegate = null;
		/// <summary>
		/// Generic callback for the result of a single operation.
		/// </summary>		
		private OnCompletedDelegate m_OnCompletedDelegate = null;
		/// <summary>
		/// Callback for signaling an operation in progress.
		/// </summary>
		private OnProgressDelegate m_OnProgressDelegate = null;
		/// <summary>
		/// Callback for asking the client, what to do with existing target files.
		/// </summary>
		private OnAskOverwriteDelegate m_OnAskOverwriteDelegate = null;
		/// <summary>
		/// Callback for signaling a canceled operation.
		/// </summary>
		private OnCanceledDelegate m_OnCanceledDelegate = null;
		/// <summary>
		/// Callback for a media data medium when its mounted.
		/// </summary>
		private OnMountedDelegate m_OnMountedDelegate = null;
		/// <summary>
		/// Callback for a media data medium when its unmounted.
		/// </summary>
		private OnUnmountedDelegate m_OnUnmountedDelegate = null;
		/// <summary>
		/// Callback for the result of ListFilesExt, FindFilesExt, FindNCFiles and FindMDFiles.
		/// </summary>
		private OnListExtCompletedDelegate m_OnListExtCompletedDelegate = null;
		/// <summary>
		/// Callback for the result of ListFilesEx.
		/// </summary>
		private OnErrorListCompletedDelegate m_OnErrorListCompletedDelegate = null;

		/// <summary>
		/// Callback for the progress of a block transfer.
		/// </summary>
		private OnCapProgressDelegate m_OnCapProgressDelegate = null;

		/// <summary>
		/// Callback for new pipe data.
		/// </summary>
		private OnNewPipeDataDelegate m_OnNewPipeDataDelegate = null;

		/// <summary>
		/// Callback for data to send if requested by server.
		/// </summary>
		private OnSendPipeDataDelegate m_OnSendPipeDataDelegate = null;

		/// <summary>
		/// Callback at the end of a block transfer write if there was no eof.
		/// </summary>
		private OnPipeWriteReturnDelegate m_OnPipeWriteReturnDelegate = null;
		#endregion

        #region Methods
		/// <summary>
		/// Create Delegate Callbacks for using of callback functions in native code.
		/// </summary>
		private unsafe void CreateDelegateCallbacksForNativeCaller()
		{
			// These delegates are stored in fields so the garbage collector keeps them alive while
			// native code still holds function pointers to them; a delegate held only by a local
			// could be collected while a callback is pending.
			m_OnListCompletedDelegate = new OnListCompletedDelegate(OnListCompleted);
			m_OnCompletedDelegate = new OnCompletedDelegate(OnCompleted);
			m_OnProgressDelegate = new OnProgressDelegate(OnProgress);
			m_OnAskOverwriteDelegate = new OnAskOverwriteDelegate(OnAskOverwrite);
			m_OnCanceledDelegate = new OnCanceledDelegate(OnCanceled);
			m_OnMountedDelegate = new OnMountedDelegate(OnMounted);
			m_OnUnmountedDelegate = new OnUnmountedDelegate(OnUnmounted);
			m_OnListExtCompletedDelegate = new OnListExtCompletedDelegate(OnListExtCompleted);
			// The block transfer and pipe delegates are not created here, so their fields stay
			// null until they are assigned elsewhere.
			m_OnErrorListCompletedDelegate = new OnErrorListCompletedDelegate(OnErrorListCompleted);
		}

		/// <summary>
		/// Delete Delegate Callbacks for using of callback functions in native code.
		/// </summary>
		private void DeleteDelegateCallbacksForNativeCaller()
		{
			// Clear these only once native code can no longer call back, because after this the
			// delegates may be collected.
			m_OnListCompletedDelegate = null;
			m_OnCompletedDelegate = null;
			m_OnProgressDelegate = null;
			m_OnAskOverwriteDelegate = null;
			m_OnCanceledDelegate = null;
			m_OnMountedDelegate = null;
			m_OnUnmountedDelegate = null;
			m_OnListExtCompletedDelegate = null;
			m_OnErrorListCompletedDelegate = null;
		}
		/// <summary>
		/// Change the format of path for internal purpose.
		/// </summary>
		/// <param name="path">Path</param>
		string MakeDomainPath(string path)
		{
			// Builds the control's domain path form. For example, "/NC/MPF/PART1.MPF" becomes
			// "/NC/_N_MPF/_N_PART1_MPF".
			string retPath = "";
			char[] delimiterChars = {'/', '\\'};
			String[] words = path.Split(delimiterChars);
			for (int i = 0; i < words.Length; ++i)
			{
				string sName = words[i];
				// Segments of length zero or one are dropped, so empty parts from doubled or
				// leading separators vanish; so does any one-letter name such as "A".
				if (sName.Length > 1)
				{
					retPath += "/";
					// Only an exact "NC" segment keeps its name; every other segment gets the _N_
					// prefix.
					if (sName == "NC")
						retPath += "NC";
					else
					{
						retPath += "_N_";
						for (int j = 0; j < sName.Length; ++j)
							if (sName[j] == '.')
								retPath += "_";
							else
								retPath = retPath + sName[j];
					}
				}
			}
			// A path with no segment longer than one character gives an empty string.
			return retPath;
		}

		/// <summary>
		/// Change the format of path for internal purpose.
		/// </summary>
		/// <param name="path">Path</param>
		string ProvideServerPath(string path)
		{
			// The path is returned as it is when no server is set.
			string retPath = path;
			if (m_Server.Length > 0)
			{
				// Reads path[0] and path[1] unchecked, so the path must hold at least two
				// characters or an IndexOutOfRangeException is thrown.
				if (path[0] == '/' && path[1] == '/')
				{
					if (path.Length > 5)
					{
						string sSlashN = path.Substring(0, 6).ToUpper();
						string sN = path.Substring(0, 5).ToUpper();
						// Only a path starting with "//NC/" in any case is moved under the server,
						// and one that already starts with "//NCU/" is left alone. For example,
						// with server "S1", "//NC/MPF" becomes "//NCU/S1/NC/MPF".
						if (sSlashN != "//NCU/" && sN == "//NC/")
							retPath = "//NCU/" + m_Server + path.Substring(1);
					}
				}
				else if (path[1] != ':')
				{
					// A rooted path is appended directly and a relative one gets a slash first, so
					// "/NC/A" and "NC/A" both become "//NCU/S1/NC/A" with server "S1".
					if (path[0] == '/')
						retPath = "//NCU/" + m_Server + path;
					else
						retPath = "//NCU/" + m_Server + "/" + path;
				}
			}
			return retPath;
		}
		#endregion
        #endregion

        #region Protected Members

        #region Methods
		/// <summary>
		/// Method for releasing managed and unmanaged objects and memory.
		/// </summary>
		/// <param name="disposing">true for releasing managed and unmanaged objects, false for releasing only unmanaged objects.</param>
		protected virtual void Dispose(bool disposing)
		{
			// True from the public Dispose; false on the finalizer path, where only the full
			// cleanup runs.
			if (disposing)
			{
				// Release managed resources here...
				DisposeManagedResources();
			}
			// From a finalizer the managed callbacks may already be gone, so nothing here may
			// rely on other managed objects.
			DisposeAllResources();
		}
		#endregion

        #endregion

        #region Public Members

        #region Methods
		/// <summary>
		/// Method for releasing all managed and unmanaged objects and memory,
		/// must be called from the user to release these resources deterministic.
		/// </summary>
		public void Dispose()
		{
			// Dispose managed and unmanaged resources
			Dispose(true);
			// Take this object off the finalization queue
			// and prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}
		#endregion

        #endregion

    }
	#endregion
}
