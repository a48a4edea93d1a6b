/*
 * Prepares and runs a download to an HMI device through a transfer description file. PreDownload
 * calls WriteSmartTransferLog, which through SetupNeededFiles turns the compiler's pdata.files
 * into pdata.transfer with interface, language, device, recipe and password-list settings.
 * PreDownload then picks m_doLoad: a plain file copy into the target directory in TMModeToFile,
 * and otherwise the transfer DLL named by DeviceMapping. Download must follow a successful
 * PreDownload. It records the user's recipe and password-list answers, which OnNewMessageBox later
 * replays, runs m_doLoad and judges the outcome from m_lastTransferResult. Progress and completion
 * callbacks are marshalled onto the job synchronizer when required.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using Siemens.Automation.Basics.Xml;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Welrator.Hmi.Transfer.LifeDeviceProxy;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Common.Base;


namespace Siemens.Welrator.Hmi.Transfer
{
	internal partial class HmiDeviceLoaderSmart : HmiDeviceLoaderULB
	{
		//path of the file containing the download information, this file is found within the generates directory for the device
		private string m_transferInfoFile = string.Empty;
		/// <summary>
		/// Set by PreDownload from DeviceMapping.TransferDllPath once that file is known to exist.
		/// It stays empty in file mode.
		/// </summary>
		private string m_smartTransferDllPath = string.Empty;
		/// <summary>
		/// Chosen by PreDownload and invoked by Download without a null check, so Download needs a
		/// PreDownload that returned true.
		/// </summary>
		private Action m_doLoad = null;
		/// <summary>
		/// Starts as RES_ERR_DEFAULT. Download treats any value other than RES_OK as a failure.
		/// </summary>
		private uint m_lastTransferResult = (uint)enTrCeResult.RES_ERR_DEFAULT;
		/// <summary>
		/// Button numbers replayed by OnNewMessageBox: 1 means transmit and 2 means do not
		/// transmit. Both default to 1 until Download finds a user answer.
		/// </summary>
		private int m_recipieButton = 1;
		private int m_pwlButton = 1;

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="device">HMI device</param>
		/// <param name="workingContext">((used by base class))</param>
		public HmiDeviceLoaderSmart(IHmiDevice device, Automation.Basics.IWorkingContext workingContext)
			: base(device, workingContext)
		{
		}

		#endregion

		#region Implementation of IHmiLoader via HmiDeviceLoaderULB

        /// <summary>
        /// (<see cref="HmiDeviceLoaderULB.PreDownload"/>)
        /// </summary>
        public override bool PreDownload()
        {
            // A failing base check stops before any file is generated.
            bool result = base.PreDownload();
            if (!result)
                return result;

            // Besides logging, this call generates pdata.transfer and stores its path in
            // m_transferInfoFile, which the next check relies on.
            WriteSmartTransferLog();

            if (string.IsNullOrEmpty(m_transferInfoFile))
                return false;

            // File mode needs no DLL. Every other transfer mode needs the DLL file on disk;
            // without it PreDownload returns false and m_doLoad is left unchanged.
            if (Device.TransferMode == Siemens.Welrator.HwConfiguration.Hmi.Model.TransferModeEnum.TMModeToFile)
            {
                m_doLoad = new Action(DoFileTransfer);
            }
            else
            {
                if (!File.Exists(DeviceMapping.TransferDllPath))
                {
                    //no transfer dll available
                    return false;
                }
                m_smartTransferDllPath = DeviceMapping.TransferDllPath;
                m_doLoad = new Action(DoSmaRTDllTransfer);
            }
            return true;
        }

        /// <summary>
        /// (<see cref="IHmiLoader.Download"/>)
        /// </summary>
        public override bool Download()
        {
            ILoadMessage userAnswer;

            // Answers are looked up by question id on the message headline. The comparison with
            // "TRUE" ignores case, and any other value selects button 2. A missing answer keeps
            // the previous button.
            userAnswer = MessageHeadline.LookForMessage(Device.CoreObject, "HmiDownloadFeedback", "QuestionOverwriteRecipes");
            if (userAnswer != null)
            {
                if (string.Compare(userAnswer.InputValue, "TRUE", true, CultureInfo.InvariantCulture) == 0)
                {
                    m_recipieButton = 1; // transmit rezipes
                }
                else
                {
                    m_recipieButton = 2; // do not transmit rezipes
                }
            }

            userAnswer = MessageHeadline.LookForMessage(Device.CoreObject, "HmiDownloadFeedback", "QuestionOverwritePWL");
            if (userAnswer != null)
            {
                if (string.Compare(userAnswer.InputValue, "TRUE", true, CultureInfo.InvariantCulture) == 0)
                {
                    m_pwlButton = 1; // transmit password list
                }
                else
                {
                    m_pwlButton = 2; // do not transmit password list
                }
            }

            // Runs the transfer chosen in PreDownload.
            m_doLoad();

            // Only invalid user input and connection failure get a dedicated message box. Every
            // other error code goes straight to the generic log entry below.
            switch (m_lastTransferResult)
            {
                case (uint)enTrCeResult.RES_ERR_INVALID_USER_INPUT:
                    ShowMessageBoxFromID("TRANSFER_WRONG_DEVICE_FAILURE");
                    break;

                case (uint)enTrCeResult.RES_ERR_CONNECTION_FAILURE:
                    ShowMessageBoxFromID("TRANSFER_CONNECTION_FAILURE");
                    break;

                default:
                    break;
            }

            // Success requires exactly RES_OK, and only then is the last-download time stamped in
            // UTC.
            if (m_lastTransferResult == (uint)enTrCeResult.RES_OK)
            {
                Es2rtBrokerInfoDlc.UpdateLastDownloadInfo(Device.Target, DateTime.UtcNow);
                return true;
            }

            // The generic Transfer_Failed entry is logged for every result other than RES_OK,
            // including those that already showed a message box.
            FeedbackContext.Log("HmiDownloadFeedback", "TRANSFER_ERROR", DisplayStrategy, new MessageCellParameters(null, ResourceManager.GetString("Transfer_Failed")), null, ParentMessageCell);
            return false;
        }
	
        /// <summary>
        /// (<see cref="HmiDeviceLoaderULB.OnTransferFinished"/>)
        /// </summary>
        protected override void OnTransferFinished()
        {
            // A JobID above zero marks a running job. Called off the synchronizer's thread, the
            // method re-queues itself there and returns. On that thread it ends the job, sets
            // JobID to -1 so repeat calls do nothing, and disconnects from the proxy.
            if (JobID > 0)
            {
                if (JobBasedSynchronizer.InvokeRequired)
                {
                    JobBasedSynchronizer.Invoke(new Action(this.OnTransferFinished), new object[] { }, JobID);
                }
                else
                {
                    JobBasedSynchronizer.EndJob(JobID);
                    JobID = -1;
                    this.DisconnectFromProxy();
                }
            }
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// (<see cref="HmiDeviceLoaderULB.OnNewProgressValue"/>)
        /// </summary>
        protected override void OnNewProgressValue(int nPercent)
        {
            // Marshals only when a synchronizer exists, a thread switch is needed and a job is
            // running. Otherwise, for example after the job has ended, progress is updated
            // directly on the calling thread.
            if (JobBasedSynchronizer != null && JobBasedSynchronizer.InvokeRequired && JobID > 0)
            {
                JobBasedSynchronizer.Invoke(new SetProgressValueNow(OnNewProgressValue), new object[] { nPercent }, JobID);
            }
            else
            {
                UpdateProgress(nPercent);
            }
        }

        #endregion

		/// <summary>
		/// Creates the appropriate preparations for a file transfer.
		/// </summary>
		private void DoFileTransfer()
		{
			// The log text is built up and written only after every copy has finished. An
			// exception while loading or copying skips the log.
			StringBuilder logInfo = new StringBuilder();
			logInfo.AppendLine("transfer type: FILE");

			//we need the target dir
			string pathToTarget = Device.FileTargetDir;
			logInfo.Append("Path to target: ");
			logInfo.AppendLine(pathToTarget);

			// Creates the target directory if it is missing, including any intermediate folders.
			if (!Directory.Exists(pathToTarget))
			{
				Directory.CreateDirectory(pathToTarget);
			}

			//load the xmlfile
			XmlDocument transferDocument = new SecureXmlDocument();
			// Reads the pdata.transfer written during PreDownload, so its File entries already
			// reflect the recipe and password-list filtering.
			transferDocument.Load(m_transferInfoFile);

			//get all Filenodes in FilesTransfer/File [the Key attribute is the source path]
			//have to iterates all of them
			XmlNodeList fileNodeList = transferDocument.DocumentElement.SelectNodes("Datastore/FilesTransfer/File/@Key");
			string strFileName = string.Empty;
			string targetFileName = string.Empty;
			foreach (XmlNode fileNode in fileNodeList)
			{
				strFileName = fileNode.Value;
				// Only the file name is kept. For example, C:\Gen\a.bin copied to the target
				// D:\Out becomes D:\Out\a.bin.
				targetFileName = Path.Combine(pathToTarget, Path.GetFileName(strFileName));
				DownloadUtils.CopyFileNotReadOnly(strFileName, targetFileName);

				logInfo.Append("Copied ");
				logInfo.Append(strFileName);
				logInfo.Append(" to ");
				logInfo.AppendLine(targetFileName);
			}

			DownloadUtils.WriteLog(logInfo.ToString());
		}

		protected override int OnNewMessageBox(string szMessage, string szCaption, enTrCeResult lastError, int type, int defaultBtn)
		{
			// Questions are matched by exact text. Any other message box gets the default button
			// the caller suggested.
			int result = defaultBtn;
			if (szMessage.Equals("@QuestionID?QuestionOverwriteRecipes"))
			{
				result = m_recipieButton;
			}
			else if (szMessage.Equals("@QuestionID?QuestionOverwritePWL"))
			{
				result = m_pwlButton;
			}

			return result;
		}

		protected override bool IsCorrectDevice(LifeDeviceInfo ldInfo)
		{
			// Get the type of the device from the ProSave
			string deviceTypeFromProSave = DeviceMapping.ProSaveDeviceName;

			if (string.IsNullOrEmpty(deviceTypeFromProSave))
			{
				// The ProSave does not know a device with the specified type
				return false;
			}

			DownloadUtils.WriteLog("ProSaveDeviceName from DeviceMapping: " + deviceTypeFromProSave);
			DownloadUtils.WriteLog("ProSaveDeviceName from Device       : " + ldInfo.DeviceType);

			// Each double quote in the mapping name becomes two single quotes before an exact,
			// case-sensitive comparison with the type the device reports.
			if (ldInfo.DeviceType.Equals(deviceTypeFromProSave.Replace("\"", "''")))
				return true;

			return false;
		}

		protected override bool IsCorrectVersion(LifeDeviceInfo ldInfo)
		{
			// An empty device version, or a mapping version shorter than six characters, rejects
			// the device.
			if (!string.IsNullOrEmpty(ldInfo.DeviceVersion))
			{
				// Get the version of the device from the device mapping
				string versionBinCfgDataPc = DeviceMapping.VersionBinCfgDataPc;
				if (!string.IsNullOrEmpty(versionBinCfgDataPc) && versionBinCfgDataPc.Length >= 6)
				{
					// The first two characters are dropped and ".00." is inserted after the next
					// two, so AB1234 becomes 12.00.34. The device version must start with that
					// text, ignoring case.
					versionBinCfgDataPc = versionBinCfgDataPc.Remove(0, 2).Insert(2, ".00.");
					return ldInfo.DeviceVersion.StartsWith(versionBinCfgDataPc, StringComparison.InvariantCultureIgnoreCase);
				}
			}

			return false;
		}

		/// <summary>
		/// Both files live in the device's generates directory: pdata.files is read and
		/// pdata.transfer is written. SetPgPCInterface reloads pdata.transfer to add LogDevice, so
		/// it must run after FixTransferInfoFile has saved that file.
		/// </summary>
		private string SetupNeededFiles(StringBuilder logger)
		{
			//the generates directory (contains needed information about the hmi device)
			string strGenDir = DownloadUtils.GetGeneratesPath(Device);
			//absolute path to the compiler output file (= transferinfo/sourcefile) - implicit renaming
			string compilerOutput = Path.Combine(strGenDir, "pdata.files");
			//absolute path to the transferinfo file
			string transferInfoFile = Path.Combine(strGenDir, "pdata.transfer");

			// write to log
			logger.Append("Generates dir: ");
			logger.AppendLine(strGenDir);
			logger.Append("Transfer info file: ");
			logger.AppendLine(transferInfoFile);

			// change the transferinfo file
			FixTransferInfoFile(GetLoadInfo(), OverwriteRecipes, OverwritePWL, compilerOutput, transferInfoFile, DeviceMapping, logger);
			// The device mapping is copied into the generates directory, next to pdata.transfer.
			CopyDeviceMappingToTargetDir(Path.GetDirectoryName(transferInfoFile));
			SetPgPCInterface(transferInfoFile);
			return transferInfoFile;
		}
		
		/// <summary>
		/// The document is saved back even when it has no Datastore element, in which case it is
		/// unchanged.
		/// </summary>
		private void SetPgPCInterface(string transferInfoFile)
		{
			XmlDocument xmlDocument = new SecureXmlDocument();
			xmlDocument.Load(transferInfoFile);
			XmlNode datastoreNode = xmlDocument.DocumentElement.SelectSingleNode("Datastore");
			if (null != datastoreNode)
			{
				SetAttribute(datastoreNode, "LogDevice", GetLogDevice());
			}
			xmlDocument.Save(transferInfoFile);
		}

		/// <summary>
		/// Fixes all things that cannot be provided by the compiler but are needed for the smart transfer.
		/// This variant is not suitable for the download process on a second machine.
		/// </summary>
		public static void FixTransferInfoFile(string[] ifParams, bool overwriteRecipes, bool overwritePWL, string compilerOutputFile, string transferInfoFile, DeviceMapping devMap, StringBuilder logger)
		{
			// ifParams follows the GetLoadInfo layout: interface type, two interface parameters,
			// option flags and MPI router. All argument checks run before any file is read.
			if (ifParams == null)
			{
				throw new ArgumentNullException("ifParams", "Needed argument is null.");
			}
			if (ifParams.Length < 5)
			{
				throw new ArgumentException("The paramter has to be of type string[] with at least 5 elements");
			}
			if (logger == null)
			{
				throw new ArgumentNullException("logger", "Needed argument is null.");
			}
			if (compilerOutputFile == null)
			{
				throw new ArgumentNullException("compilerOutputFile", "Needed argument is null.");
			}
			if (transferInfoFile == null)
			{
				throw new ArgumentNullException("transferInfoFile", "Needed argument is null.");
			}

			//get the destination of the sourcefile and the targetfile => do some minor change:
			//source and target (InterfaceParam1, InterfaceParam2) arise a little different
			SecureXmlDocument tempDocument = new SecureXmlDocument();
			tempDocument.Load(compilerOutputFile);
			XmlNode datastoreNode = tempDocument.DocumentElement.SelectSingleNode("Datastore");
			// Without a Datastore element, the compiler output is saved unchanged as the transfer
			// info file.
			if (datastoreNode != null)
			{
				// Only the interface type is mandatory. Parameters 1 and 2 are written even when
				// they are empty.
				if (string.IsNullOrEmpty(ifParams[0]))
				{
					//interface type must not be null! 
					throw new FormatException("Transfer interfacetype not set!");
				}

				SetAttribute(datastoreNode, "Interfacetype", ifParams[0]);
				logger.Append("Interface type: ");
				logger.AppendLine(ifParams[0]);

				SetAttribute(datastoreNode, "InterfaceParam1", ifParams[1]);
				logger.Append("Interface parameter 1: ");
				logger.AppendLine(ifParams[1]);

				SetAttribute(datastoreNode, "InterfaceParam2", ifParams[2]);
				logger.Append("Interface parameter 2: ");
				logger.AppendLine(ifParams[2]);

				//optional
				if (!string.IsNullOrEmpty(ifParams[3]))
				{
					SetAttribute(datastoreNode, "InterfaceParam3", ifParams[3]);
				}
				// Parameters 3 and 4 are always logged but written only when they have a value.
				// When they are empty, any attribute already present in the compiler output keeps
				// its value.
				logger.Append("Interface parameter 3: ");
				logger.AppendLine(ifParams[3]);

				//optional
				if (!string.IsNullOrEmpty(ifParams[4]))
				{
					SetAttribute(datastoreNode, "InterfaceParam4", ifParams[4]);
				}
				logger.Append("Interface parameter 4: ");
				logger.AppendLine(ifParams[4]);

				//user-interface language  
				XmlAttribute tempAttr = datastoreNode.Attributes["UiLanguage"];
				// UiLanguage is overwritten or added with the LCID from DownloadUtils, written as
				// an invariant decimal number.
				int lcidValue = DownloadUtils.GetLCID();
				logger.Append("LanguageId: ");
				logger.Append(lcidValue);
				logger.AppendLine();
				if (tempAttr != null)
				{
					tempAttr.Value = lcidValue.ToString(CultureInfo.InvariantCulture);
				}
				else
				{
					tempAttr = tempDocument.CreateAttribute("UiLanguage");
					tempAttr.Value = lcidValue.ToString(CultureInfo.InvariantCulture);
					datastoreNode.Attributes.SetNamedItem(tempAttr);
				}

				//the value of attribute DeviceType must be only uppercase - otherwise transfer is aborted
				tempAttr = datastoreNode.Attributes["DeviceType"];
				if (tempAttr != null)
				{
					string deviceType = tempAttr.Value;
					deviceType = deviceType.ToUpperInvariant();
					tempAttr.Value = deviceType;
					logger.Append("Device type: ");
					logger.AppendLine(deviceType);
				}

				//device depended config file path
				string currentModuleMap = devMap.AbsoluteTransferFolderPath;
				// Ensures a trailing backslash, so C:\Maps\Panel becomes C:\Maps\Panel\.
				if (!currentModuleMap.EndsWith("\\"))
				{
					currentModuleMap += "\\";
				}

				tempAttr = datastoreNode.Attributes["DeviceDependedConfigFilePath"];
				if (tempAttr == null)
				{
					tempAttr = tempDocument.CreateAttribute("DeviceDependedConfigFilePath");
					tempAttr.Value = currentModuleMap;
					datastoreNode.Attributes.SetNamedItem(tempAttr);
				}
				else
				{
					tempAttr.Value = currentModuleMap;
				}

				//set the overwrite recipes and overwrite pwl flags
				tempAttr = datastoreNode.Attributes["DeleteRecipeData"];
				// DeleteRecipeData is updated only when the compiler output already has it, while
				// DeletePasswordData is always set. bool.ToString gives True or False, which is
				// uppercased to TRUE or FALSE.
				if (tempAttr != null)
				{
					tempAttr.Value = overwriteRecipes.ToString().ToUpperInvariant();
				}
				tempAttr = tempDocument.CreateAttribute("DeletePasswordData");
				tempAttr.Value = overwritePWL.ToString().ToUpperInvariant();
				datastoreNode.Attributes.SetNamedItem(tempAttr);

				//Delete destination PASS if overwrite PWL not selected
				if (!overwritePWL)
				{
					// Only the first File entry with Destination PASS is removed.
					XmlNode childNode = tempDocument.DocumentElement.SelectSingleNode("Datastore/FilesTransfer/File[@Destination=\"PASS\"]");
					if (childNode != null)
					{
						childNode.ParentNode.RemoveChild(childNode);
					}
				}

				//Delete Recipe destinations if OverwriteRecipes not selected
				if (!overwriteRecipes)
				{
					// Matches recipe files: the destination starts with R, the key contains .cnk,
					// and the destination does not start with R000. The matches are copied into a
					// list first, so removing them does not change the node list while it is being
					// enumerated.
					XmlNodeList cnkNodeList = tempDocument.DocumentElement.SelectNodes("Datastore/FilesTransfer/File[starts-with(@Destination,\"R\") and contains(@Key,\".cnk\") and not(starts-with(@Destination,\"R000\"))]");
					List<XmlNode> cnkNodes = new List<XmlNode>();
					foreach (XmlNode node in cnkNodeList)
					{
						cnkNodes.Add(node);
					}
					foreach (XmlNode node in cnkNodes)
					{
						node.ParentNode.RemoveChild(node);
					}
				}

				//change references in file list
				XmlNodeList fileNodeList = tempDocument.DocumentElement.SelectNodes("Datastore/FilesTransfer/File[@Destination=\"@PL0\"]");
				// Entries destined for @PL0 get their Key replaced by the module path from the
				// device mapping. An empty result keeps the compiler's path.
				if (fileNodeList != null)
				{
					foreach (XmlNode n in fileNodeList)
					{
						XmlAttribute attrib = n.Attributes["Key"];
						string newPath = devMap.GetModuleFilePath(attrib.Value);
						if (!string.IsNullOrEmpty(newPath))
						{
							attrib.Value = newPath;
						}
					}
				}
			}

			// The result is written to transferInfoFile; compilerOutputFile itself is not
			// modified.
			tempDocument.Save(transferInfoFile);
		}

		/// <summary>
		/// An existing attribute takes newValue as given. A missing one is created without a
		/// namespace and gets an empty string for a null or empty value.
		/// </summary>
		private static void SetAttribute(XmlNode node, string attributeName, string newValue)
		{
			if (node == null)
				throw new ArgumentNullException("node", "node cannot be null!");

			if (string.IsNullOrEmpty(attributeName))
				throw new ArgumentNullException("attributeName", "attributeName cannot be null!");

			XmlAttribute attr = node.Attributes[attributeName];
			if (attr != null)
			{
				attr.Value = newValue;
			}
			else
			{
				string ns = null;
				XmlNode newAttribute = node.OwnerDocument.CreateNode(XmlNodeType.Attribute, attributeName, ns);
				if(string.IsNullOrEmpty(newValue))
                {
					newAttribute.Value = string.Empty;
                }
				else
                {
					newAttribute.Value = newValue;
				}
				node.Attributes.SetNamedItem(newAttribute);
			}
		}

		/// <summary>
		/// Returns five strings that all start empty: [0] interface type, [1] and [2] mode-specific
		/// parameters, [3] option flags, and [4] the MPI router when routing is on.
		/// </summary>
		private string[] GetLoadInfo()
		{
			string[] loadInfo = new string[5];
			for (int i = 0; i < loadInfo.Length; i++)
			{
				loadInfo[i] = string.Empty;
			}

			switch (Device.TransferMode)
			{
				case Siemens.Welrator.HwConfiguration.Hmi.Model.TransferModeEnum.TMModeSerial:
				case Siemens.Welrator.HwConfiguration.Hmi.Model.TransferModeEnum.TMModeSerialHmiSide:
					loadInfo[0] = "SERIAL";
					loadInfo[1] = Device.SerialPort;
					// Serial modes fill in the port and the baud rate mapped from the device's
					// best rate.
					loadInfo[2] = DownloadUtils.MapBaudRate(DownloadUtils.GetBestBaudRateFromDevice(Device));
					break;
				case Siemens.Welrator.HwConfiguration.Hmi.Model.TransferModeEnum.TMModeMpi:
					loadInfo[0] = "MPI";
					loadInfo[1] = Device.MPIAddress;
					break;
				case Siemens.Welrator.HwConfiguration.Hmi.Model.TransferModeEnum.TMModeEthernet:
					loadInfo[0] = "ETHERNET";
					loadInfo[1] = "PCNAME";
					// With a device address, the four address bytes are reversed before
					// formatting, so bytes 1,2,3,4 give 4.3.2.1. Otherwise the configured computer
					// name or IP is used as given.
					if (Device.UseDeviceAddress)
					{
						System.Net.IPAddress ipAddress = new System.Net.IPAddress(Device.DeviceIpAddress);
						byte[] addresBytes = ipAddress.GetAddressBytes();
						if (4 == addresBytes.Length)
						{
							ipAddress = new System.Net.IPAddress(new byte[] { addresBytes[3], addresBytes[2], addresBytes[1], addresBytes[0] });
						}
						loadInfo[2] = ipAddress.ToString();
					}
					else
					{
						loadInfo[2] = Device.ComputerNameOrIP;
					}
					break;
				case Siemens.Welrator.HwConfiguration.Hmi.Model.TransferModeEnum.TMModeUsb:
					loadInfo[0] = "USB";
					break;
				case Siemens.Welrator.HwConfiguration.Hmi.Model.TransferModeEnum.TMModeSerialViaUsb_PPICable_:
					loadInfo[0] = "SERIAL_VIAUSB-PPICABLE_";
					break;
				case Siemens.Welrator.HwConfiguration.Hmi.Model.TransferModeEnum.TMModeHttp:
					loadInfo[0] = "HTTP";
					loadInfo[1] = Device.HttpAddress;
					loadInfo[2] = Device.HttpUserName;
					break;
				case Siemens.Welrator.HwConfiguration.Hmi.Model.TransferModeEnum.TMModeToFile:
					loadInfo[0] = "FILE";
					loadInfo[1] = Device.FileTargetDir;
					break;
				default:
					// "unknown" -> falls back to default parametrization -> TMModeSerial
					loadInfo[0] = "SERIAL";
					loadInfo[1] = Device.SerialPort;
					loadInfo[2] = DownloadUtils.MapBaudRate(DownloadUtils.GetBestBaudRateFromDevice(Device));
					break;
			}

			// Flags are separated by spaces and end with a trailing space. For example, delta on
			// with overwrite recipes gives "DELTA_ON OVERWRITE_RECIPES ". Either DELTA_ON or
			// DELTA_OFF is always present.
			string op = "";
			if (Device.DeltaTransfer == Siemens.Welrator.HwConfiguration.Hmi.Model.DeltaTransferModeEnum.DeltaModeOn)
				op += "DELTA_ON ";
			else
				op += "DELTA_OFF ";
			if (Device.BackTransfer)
				op += "BACKTRANSFER_ON ";
			if (Device.HttpUseSSL)
				op += "USE_SSL ";
			if (OverwriteRecipes)
				op += "OVERWRITE_RECIPES ";
			if (OverwritePWL)
				op += "OVERWRITE_PWL ";
			
			loadInfo[3] = op;

			// Without MPI routing, element 4 stays empty, and FixTransferInfoFile then leaves
			// InterfaceParam4 unwritten.
			if (Device.MPIRouting)
				loadInfo[4] = Device.MPIRouter;

			return loadInfo;
		}

		/// <summary>
		/// Writes relevant data of the current download in the log file.
		/// </summary>
		private void WriteSmartTransferLog()
		{
			// The banner and station name go in first, and SetupNeededFiles appends its details to
			// the same builder. The whole log is written only after the files are prepared, so an
			// exception during setup skips the log.
			StringBuilder sb = new StringBuilder();

			sb.AppendLine("#######################################################");
			sb.AppendLine("# Starting SmaRT-transfer                             #");
			sb.AppendLine("#######################################################");
			sb.Append("Download parameter for: ");
			sb.AppendLine(Device.HmiStationName);

			// Stores the path that PreDownload checks and DoFileTransfer reads.
			m_transferInfoFile = SetupNeededFiles(sb);

			DownloadUtils.WriteLog(sb.ToString());
		}
	}
}
