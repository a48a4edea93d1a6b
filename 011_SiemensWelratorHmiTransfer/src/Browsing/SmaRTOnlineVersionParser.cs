using System.IO;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.Interfaces;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
	/// <summary>
	/// Class that implements the parsing of the version signature of smart rt files.
	/// </summary>
	class SmaRTOnlineVersionParser : SmaRTVersionParser
	{
		/// <summary>
		/// Initializes the class.
		/// </summary>
		/// <param name="parent">The parent core object for calling the OMS.</param>
		/// <param name="fileName">The file to parse.</param>
		public SmaRTOnlineVersionParser(ICoreObject parent, string fileName)
		{
			uint dwOpType = 0;
			uint dwOpFamily = 0;
			uint dwOpSubFamily = 0;
			uint dwOpAdditionalId = 0;
			bool fileFoundSuccessfully = false;

			// The directory mapping is resolved first; without it there is no remote path, nothing
			// is opened, and Version and SupportedDevices stay null.
			IDMSMappingInfo mapping = DMSHelper.ResolveDirectoryPath(parent);
			if (mapping != null)
			{
				string path = mapping.DirectoryPath + "/" + fileName;
                Siemens.Automation.OMSPlus.Managed.Error error;
				Siemens.Automation.OMSPlus.Managed.RemoteFileAccess rfa = null;
                IDMSMappingInfo mappingInfo = null;
                IConnectionService connectionService = null;
                Siemens.Automation.OnlineAccess.OnlineInterface.IOMSConnection omsConnection = null;
				// Every failure below only sets fileHandlingFailed, so the finally block always
				// runs CleanUpRFA on whatever InitRFA produced, even on partial success.
				try
				{
					bool fileHandlingFailed = false;
					 // Manage the RFA instance
					if ( !InitRFA( parent, global::Siemens.Automation.DomainServices.NeededProtectionLevel.ReadWrite, out rfa, out mappingInfo, out connectionService, out omsConnection ) 
						 || rfa == null || mappingInfo == null || connectionService == null || omsConnection == null )
					{
						fileHandlingFailed = true;
					}

                    if (!fileHandlingFailed)
                    {
                        // Is the file at least 500 bytes long?
                        Siemens.Automation.OMSPlus.Managed.FileInfo fileInfo = new global::Siemens.Automation.OMSPlus.Managed.FileInfo();
                        // Files under 500 bytes are rejected before opening, because the type id
                        // and version are read from inside the first 500 bytes.
                        error = rfa.GetFileInfo(path, ref fileInfo);
                        if (error.Failed || fileInfo.size < 500)
                        {
                            fileHandlingFailed = true;
                        }
                    }

					// The header buffer must reach at least byte 333, the last byte of the type id
					// at 318; 500 covers both that and the version at 280.
					const uint fileHeaderLength = 500;
					byte[] fileHeader = new byte[fileHeaderLength];
					uint fileHandle = 0;

					if (!fileHandlingFailed)
					{
						// Open the file
                        error = rfa.OpenFile(path, global::Siemens.Automation.OMSPlus.Managed.RemoteFileAccess.FileAccessMode.ReadOnly, ref fileHandle);
                        if (error.Failed)
						{
							fileHandlingFailed = true;
						}
						else
						{
							uint bytesRead = 0;
                            error = rfa.ReadFile(fileHandle, ref fileHeader, fileHeaderLength, 0, ref bytesRead);
							// A short read counts as failure, so a partly filled buffer is never
							// parsed.
							if (error.Failed || bytesRead < fileHeaderLength)
							{
								fileHandlingFailed = true;
							}
							// The handle is closed whether or not the read succeeded, once
							// OpenFile has returned one.
							rfa.CloseFile(fileHandle);
						}
					}

					if (!fileHandlingFailed)
					{
						using (BinaryReader reader = new BinaryReader(new MemoryStream(fileHeader)))
						{
							if (reader.BaseStream.Seek(318, SeekOrigin.Begin) == 318)
							{
								// The version is read even when ReadTypeId reports failure; only
								// SetSupportedDevices depends on fileFoundSuccessfully.
								fileFoundSuccessfully = SmaRTVersionParser.ReadTypeId(ref dwOpType, ref dwOpFamily, ref dwOpSubFamily, ref dwOpAdditionalId, reader);
								ReadAndSetVersion(reader);
							}
						}
					}
				}
				finally
				{
                    CleanUpRFA(rfa, connectionService, omsConnection);
				}
			}

            // Runs after CleanUpRFA, so the connection is already released while the device
            // mapping files are scanned.
            if (fileFoundSuccessfully)
			{
				SetSupportedDevices(dwOpType, dwOpFamily, dwOpSubFamily, dwOpAdditionalId);
			}
		}

        /// <summary>
        /// Get the connection service via an ICoreContext
        /// </summary>
        /// <returns>The connection service or null if failed</returns>
        private IConnectionService GetConnectionService(ICoreContext context)
        {
            // Each step of the chain to the DlcManager may be missing; any gap yields null instead
            // of an exception.
            if (context == null)
            {
                return null;
            }
            global::Siemens.Automation.Basics.IDlc dlc = context as global::Siemens.Automation.Basics.IDlc;
            if (dlc == null)
            {
                return null;
            }
            if (dlc.WorkingContext == null)
            {
                return null;
            }
            if (dlc.WorkingContext.DlcManager == null)
            {
                return null;
            }
            object unknownService = dlc.WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.ConnectionService");
            return unknownService as IConnectionService;
        }

		/// <summary>
		/// Initializes the 'remote file access'
		/// </summary>
		/// <param name="parent">Core object with connection information to the PLC </param>
		/// <param name="neededProtectionLevel">Needed protection level.</param>
		/// <param name="rfa">The initialized RFA. The returned pointer must be released manually. This is done in CleanUpRFA method. </param>
		/// <param name="mappingInfo">The mapping info for inverse mapping of the remote file path</param>
		/// <param name="connectionService">The connection service. Must be freed by CleanUpRFA method. </param>
		/// <param name="omsConnection">The OMSConnection. Must be freed by CleanUpRFA method. </param>
		/// <returns>True if the initialization was successful. False otherwise. </returns>
        private bool InitRFA( ICoreObject parent, NeededProtectionLevel neededProtectionLevel, 
            out Siemens.Automation.OMSPlus.Managed.RemoteFileAccess rfa, out IDMSMappingInfo mappingInfo,
            out IConnectionService connectionService, out Siemens.Automation.OnlineAccess.OnlineInterface.IOMSConnection omsConnection)
        {
            // Init
            rfa = null;
            mappingInfo = null;
            // Assigned before any early return so the caller's out value is set on every path.
            connectionService = GetConnectionService(parent.Context);
            omsConnection = null;

			// get the online target data object
			ICoreObject dataObject = OFHelper.GetSpecificParentObjectType(parent, typeof(Siemens.Automation.DomainModel.OnlineControllerTargetData));
			if (dataObject == null || connectionService == null)
			{
				return false;
			}

			// The connection is handed back through the out parameter even if later steps fail, so
			// CleanUpRFA can dispose it.
			omsConnection = connectionService.TryConnect(dataObject, "OMS", OnlineConnectionModes.OpenByUser, null) as Siemens.Automation.OnlineAccess.OnlineInterface.IOMSConnection;
			if (omsConnection == null)
			{
				return false;
			}

			// Check it has the needed protection level
			if ( !LegitimateOmsConnection(parent, omsConnection, neededProtectionLevel) )
			{
				return false;
			}
            
            // Protection level is checked before the remote file access is taken from the session.
            rfa = omsConnection.ClientSession.GetRemoteFileAccess();
			if (rfa == null)
			{
				return false;
			}

			// Get the MappingInfo
			mappingInfo = DMSHelper.ResolveDirectoryPath(parent);
			if (mappingInfo == null)
			{
				return false;
			}

			// Initialize rfa
			Siemens.Automation.OMSPlus.Managed.Error error = rfa.Init();
			if (error.Failed)
			{
				return false;
			}

			return true;
        }

        /// <summary>
        /// Legitimates the OMS connection for the needed protection level via the legitimation service
        /// </summary>
        /// <returns>True if the connection was legitimated, false otherwise</returns>
        private bool LegitimateOmsConnection(ICoreObject parent, Siemens.Automation.OnlineAccess.OnlineInterface.IOMSConnection omsConnection, global::Siemens.Automation.DomainServices.NeededProtectionLevel neededProtectionLevel)
        {
            ILegitimationService LegitimationService = null;
            if (parent != null)
            {
                if (!parent.IsDeleted || !parent.IsDeleting)
                {
                    object unknownService = ((global::Siemens.Automation.Basics.IDlc)parent.Context).WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.LegitimationService");
                    LegitimationService = unknownService as ILegitimationService;
                }
            }
            if (LegitimationService == null)
            {
                return false;
            }
            if ( ! LegitimationService.Legitimate((Siemens.Automation.OnlineAccess.OnlineInterface.IConnection)omsConnection, neededProtectionLevel, true ) )
            {
                return false;
            }
            return true;
        }

		/// <summary>
		/// CleanUps the memory used by RFA
		/// </summary>
		/// <param name="rfa">RFA</param>
        /// <param name="connectionService">The connection service to clean up</param>
        /// <param name="omsConnection">The OMS connection to clean up.</param>
        private static void CleanUpRFA( Siemens.Automation.OMSPlus.Managed.RemoteFileAccess rfa, IConnectionService connectionService, Siemens.Automation.OnlineAccess.OnlineInterface.IOMSConnection omsConnection )
		{
            // Release comes before disposing the connection that provided the RFA.
            if (rfa != null)
            {
                rfa.Release();
            }

            // release connection
            if (omsConnection != null)
            {
                if (connectionService != null)
                {
                    // Only an opened connection is disposed; in any other state it is left alone.
                    if (((Siemens.Automation.OnlineAccess.OnlineInterface.IConnection)omsConnection).State == Siemens.Automation.OnlineAccess.OnlineInterface.OamConnectionState.Opened)
                    {
                        connectionService.DisposeConnection((Siemens.Automation.OnlineAccess.OnlineInterface.IConnection)omsConnection);
                    }
                }
            }
        }
	}
}
