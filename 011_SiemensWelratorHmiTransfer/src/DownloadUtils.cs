using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.IO.Compression;

using Siemens.Automation.Utilities;
using Siemens.Automation.DomainModel;
using Siemens.Automation.Core.CoreContext;

using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.CommonServices;
using Siemens.Automation.OnlineAccess.OnlineHelp.Controller;
using System.Globalization;
using Siemens.Automation.OnlineHelp;
using Siemens.Welrator.Hmi.Transfer.Wrapper;
using Siemens.Welrator.Hmi.Utah.SystemDiagnosis;
using Siemens.Welrator.Hmi.Es2rt.Broker.Scan;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device.DeviceManagers.Scan;
using Siemens.Automation.DomainHandling;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base.CharacterRestriction;
using Siemens.Automation.Basics;
using System.Globalization;
using Siemens.Welrator.Hmi.Utah.Device.Dlc.Common;
using Siemens.Welrator.HwConfiguration.Hmi.Model;
using Siemens.Automation.Archiving;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Hmi.Transfer
{
   #pragma warning disable 1591

   public class DeviceInfoContainer
   {
      #region TransferProperties

      private string m_deviceType;
      public string DeviceType
      {
         get
         {
            return this.m_deviceType;
         }
         set
         {
            this.m_deviceType = value;
         }
      }

      private string m_deviceLink;
      public string DeviceLink
      {
         get
         {
            return this.m_deviceLink;
         }
         set
         {
            this.m_deviceLink = value;
         }
      }

      private string m_deviceLinkParam;
      public string DeviceLinkParam
      {
         get
         {
            return this.m_deviceLinkParam;
         }
         set
         {
            this.m_deviceLinkParam = value;
         }
      }

      #endregion
   }
   #pragma warning restore 1591

   internal class FileSystemFilterForCsvFiles : IFileSystemFilter
   {
      #region IFileSystemFilter Members

      bool IFileSystemFilter.FileExists(string filename)
      {
         // Only files with a .csv extension, compared case-insensitively, count as existing.
         if (System.IO.Path.GetExtension(filename).Equals(".csv", StringComparison.InvariantCultureIgnoreCase))
            return true;
         else
            return false;
      }

      IFileSystemFilter IFileSystemFilter.GetSubdirectoryFilter(string directoryName)
      {
         // The same filter applies to every subdirectory, so .csv files are matched at any depth.
         return this;
      }

      #endregion
   }

   static internal class DownloadUtils
   {
      #region Properties
      public const string DEVICEMODESERIAL = "SERIAL";
      public const string DEVICEMODEMPI = "MPI";
      public const string DEVICEMODEETHERNET = "ETHERNET";
      public const string DEVICEMODES7ETHERNET = "S7ETHERNET";
      public const string DEVICEMODEUSB = "USB";
      public const string DEVICEMODES7USB = "S7USB";
      public const string DEVICEMODEUSBSERIAL = "SERIAL_VIAUSB-PPICABLE_";
      public const string DEVICEMODERS232PPISERIAL = "SERIAL_VIARS232_PPIMULTI-MASTERCABLE_";
      public const string DEVICEMODESERIALPPI = "SERIAL_VIASERIAL-PPICABLE_";
      public const string DEVICEMODEHTTP = "HTTP";
      public const string DEVICEMODEFILE = "FILE";

      public const string UNIFIEDCOMFORTRESOURCEID = "HMI";
      private static string LogFile = Path.Combine(Path.GetTempPath(), "WinCCTransfer.log");
      #endregion

      #region Methods

      /// <summary>
      /// Gets the current LCID.
      /// </summary>
      /// <returns></returns>
      static public ushort GetLCID()
      {
         // The cast to ushort keeps only the low 16 bits of the culture LCID.
         ushort lcid = (ushort)CultureInfo.CurrentCulture.LCID;

         // PDR877932: The LCID for Spanish (international sort) delivered from .NET (0xC0A) is not supported by the ES. 
         // It is translated to the supported LCID for Spanish (traditional sort).
         if (lcid == 0xC0A) // 3082
         {
            lcid = 0x40A;
         }

         return lcid;
      }


      /// <summary>
      /// Retrieves the ReleaseManagementService instance.
      /// </summary>
      /// <returns>The ReleaseManagementService instance, null if something went wrong.</returns>
      static public IReleaseManagementService GetReleaseManagementService()
      {
         // Each link in the chain may be null; any null returns null instead of throwing, as
         // documented.
         if (WorkingContext.ApplicationWorkingContextInBusinessLogic == null
             || WorkingContext.ApplicationWorkingContextInBusinessLogic.DlcManager == null)
            return null;

         IProjectManager projectManager = WorkingContext.ApplicationWorkingContextInBusinessLogic.DlcManager.Load("Siemens.Automation.CommonServices.ProjectManager") as IProjectManager;

         if ((null == projectManager) ||
            (null == projectManager.CurrentCoreContextHandler) ||
            (null == projectManager.CurrentCoreContextHandler.Project) ||
            (null == projectManager.CurrentCoreContextHandler.Project.PersistenceWorkingContext) ||
            (null == projectManager.CurrentCoreContextHandler.Project.PersistenceWorkingContext.DlcManager))
            return null;

         IReleaseManagementService releaseManagementService = projectManager.CurrentCoreContextHandler.Project.PersistenceWorkingContext.DlcManager.Load(
                "Siemens.Automation.CommonServices.ReleaseManagement.ReleaseManagementService") as IReleaseManagementService;

         return releaseManagementService;
      }

      /// <summary>
      /// Retrieves the list of supported baud rates by the device.
      /// </summary>
      /// <param name="device">Hmi device instance.</param>
      /// <returns>The list of supported baud rates by the device.</returns>
      static public List<int> GetBaudRates(ICoreObject device)
      {
         List<int> rateList = new List<int>();

         // Objects of other types return an empty list, but a null device passes this check and
         // goes on to the property read.
         if (device != null
             && !device.IsTypeOf(Siemens.Welrator.HwConfiguration.Hmi.Model.HmiApplicationData.FullName)
             && !device.IsTypeOf(Siemens.Welrator.Hmi.Utah.Device.HmiDeviceData.FullName))
            return rateList;

         string ratesStrValue = DlcCommon.GetPropertyValue(device, "Transfer_ESBaudRates") as string;
         // A missing property is an error, whereas an empty or all-invalid string only gives an
         // empty list.
         if (ratesStrValue == null)
            throw new System.InvalidOperationException("Could not get ESBaud_Rates from offlineTarget.");

         // Entries that do not parse as integers are skipped silently, so "9600;;abc;19200" yields
         // 9600 and 19200.
         string[] ratesStrList = ratesStrValue.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

         foreach (string rateStr in ratesStrList)
         {
            int baudRate = 0;
            if (Int32.TryParse(rateStr, out baudRate))
               rateList.Add(baudRate);
         }

         return rateList;
      }

      /// <summary>
      /// Maps the integer value to an Hmi.Model.SerialBaudRateEnum value.
      /// </summary>
      /// <param name="baudRate">The integer value to map.</param>
      /// <returns>The mapped value.</returns>
      static public SerialBaudRateEnum MapIntToBaudRate(int baudRate)
      {
         // Rates outside the five supported values fall back to 19200 rather than failing.
         SerialBaudRateEnum foundBaudrate = SerialBaudRateEnum.s19200;

         switch (baudRate)
         {
            case 9600:
               foundBaudrate = SerialBaudRateEnum.s9600;
               break;

            case 19200:
               foundBaudrate = SerialBaudRateEnum.s19200;
               break;

            case 38400:
               foundBaudrate = SerialBaudRateEnum.s38400;
               break;

            case 57600:
               foundBaudrate = SerialBaudRateEnum.s57600;
               break;

            case 115200:
               foundBaudrate = SerialBaudRateEnum.s115200;
               break;
         }

         return foundBaudrate;
      }

      /// <summary>
      /// Maps the Hmi.Model.SerialBaudRateEnum value into an integer value.
      /// </summary>
      /// <param name="serialBaudRateEnum">The value to map as Hmi.Model.SerialBaudRateEnum</param>
      /// <returns>The mapped value.</returns>
      static public int MapBaudRateToInt(SerialBaudRateEnum serialBaudRateEnum)
      {
         // An enum value not handled below maps to 19200, matching the fallback of
         // MapIntToBaudRate.
         int foundBaudrate = 19200;

         switch (serialBaudRateEnum)
         {
            case SerialBaudRateEnum.s115200:
               foundBaudrate = 115200;
               break;

            case SerialBaudRateEnum.s19200:
               foundBaudrate = 19200;
               break;

            case SerialBaudRateEnum.s38400:
               foundBaudrate = 38400;
               break;

            case SerialBaudRateEnum.s57600:
               foundBaudrate = 57600;
               break;

            case SerialBaudRateEnum.s9600:
               foundBaudrate = 9600;
               break;
         }

         return foundBaudrate;
      }

      /// <summary>
      /// Maps the Hmi.Model.SerialBaudRateEnum value into a string value.
      /// </summary>
      /// <param name="serialBaudRateEnum">The value to map as Hmi.Model.SerialBaudRateEnum</param>
      /// <returns>The mapped value.</returns>
      static public string MapBaudRate(SerialBaudRateEnum serialBaudRateEnum)
      {
         // first get integer value of the baud rate enum and then convert to string
         int intBaudRate = MapBaudRateToInt(serialBaudRateEnum);
         return intBaudRate.ToString();
      }

      /// <summary>
      /// Retrieves the baud rate to be used for the transfer.
      /// The baud rate set at the device is kept if the device supports it,
      /// otherwise the highest baud rate supported by the device is taken.
      /// </summary>
      /// <param name="device">Hmi device instance.</param>
      /// <returns>The Hmi.Model.SerialBaudRateEnum value</returns>
      static public SerialBaudRateEnum GetBestBaudRateFromDevice(IHmiDevice device)
      {
         // retrieve the baud rates supported by the device
         List<int> devBaudRates = DownloadUtils.GetBaudRates(device.CoreObject);
         //sort descending
         devBaudRates.Sort(delegate(int a, int b) { return b.CompareTo(a); });

         // get the current baud rate and convert to integer value
         SerialBaudRateEnum bestBaudRate = device.SerialBaudRate;
         int resultingBaudRate = MapBaudRateToInt(bestBaudRate);

         // if current baud rate is not in range of supported rates from the device 
         if (devBaudRates.Contains(resultingBaudRate) == false && devBaudRates.Count > 0)
            bestBaudRate = MapIntToBaudRate(devBaudRates[0]);

         return bestBaudRate;
      }


      /// <summary>
      /// Gets the supported transfermodes of the device
      /// </summary>
      /// <param name="device">Hmi device instance.</param>
      /// <returns></returns>
      static public string[] GetTransferModes(ICoreObject device)
      {
         return DlcCommon.GetPropertyValue(device, "Transfer_ESInterfaces") as string[];
      }

      /// <summary>
      /// Retreives the physical address of the given medium address.
      /// </summary>
      /// <param name="adr">The medium address.</param>
      /// <returns>The physical address as string.</returns>
      static public string GetS7AddressString(IMediumAddress adr)
      {
         return GetS7AddressString(adr, "");
      }

      /// <summary>
      /// Extract the used logdevice from given OAM Configuration (if configured)
      /// </summary>
      /// <param name="oamConfig">OAM Configuration</param>
      /// <returns>name of used logdevice</returns>
      static public string GetLogDeviceFromOAMConfiguration(IOamConfiguration oamConfig)
      {
         if (oamConfig == null)
            throw new ArgumentNullException("oamConfig", "oamConfig cannot be null");

         string logDevice = oamConfig.Name;

         //only these two tsAdapters will get their LogDeviceName parameter set
         if (logDevice == "TeleService (AUTO)" || 
             logDevice == "TS Adapter (AUTO)")
         {
            // Parameters are read from the configuration first so that GetParameter returns
            // current values.
            oamConfig.ParameterControl.Read();

            // Get LogDeviceName Parameter
            IOamParameterProxy logDeviceParameter = oamConfig.ParameterControl.GetParameter("LogDeviceName");
            if (logDeviceParameter != null)
            {
               string currentLogDevice = logDeviceParameter.Value;
               // An empty parameter value keeps the adapter name as the log device.
               if (!String.IsNullOrEmpty(currentLogDevice))
               {
                  logDevice = currentLogDevice;
               }
            }
         }

         return logDevice;
      }


      /// <summary>
      /// Retreives the physical address of the given medium address.
      /// </summary>
      /// <param name="adr">The medium address.</param>
      /// <returns>The physical address as string.</returns>
      static public string GetS7AddressString(IMediumAddress adr, string logDevice)
      {
         string adrStr = "";

         if (adr != null)
         {
            OamProtocolType adrProtoType = adr.ProtocolType;
            switch (adrProtoType)
            {
               // ISH has no address text, as have protocols not listed here, so the result stays
               // an empty string.
               case OamProtocolType.ISH:
                  break;
               case OamProtocolType.MPI:
                  IOamMpiAddress mpiAdr = adr as IOamMpiAddress;
                  if (mpiAdr != null)
                     adrStr = mpiAdr.MpiAddress.ToString();
                  break;
               case OamProtocolType.Profibus:
                  IOamProfibusAddress pfAdr = adr as IOamProfibusAddress;
                  if (pfAdr != null)
                     adrStr = pfAdr.ProfibusAddress.ToString();
                  break;
               case OamProtocolType.IP:
                  IOamInternetProtocolAddress ipAdr = adr as IOamInternetProtocolAddress;
                  if (ipAdr != null)
                     adrStr = ipAdr.InternetProtocolAddress.ToString();
                  break;
               case OamProtocolType.S7USB:
                  IOamS7USBAddress S7Usbadr = adr as IOamS7USBAddress;

                  if (S7Usbadr != null)
                  {
                     // Only S7USB needs the log device; the other protocols read the address
                     // straight from the typed interface.
                     adrStr = S7otbxdxWrapper.GetS7UsbDeviceAddress(S7Usbadr, logDevice).ToString();
                  }

                  break;
            }
         }

         return adrStr;
      }

      /// <summary>
      /// Creates the string for parameter ROUTING_INFO, is needed for setting route information for ES.
      /// </summary>
      /// <param name="s7Adr">The ISPS7Address object.</param>
      /// <returns>The string with encoded route information.</returns>
      static public string CreateRoutingInfo(ISPS7Address s7Adr)
      {
         StringBuilder sbResult = new StringBuilder();

         if (s7Adr != null)
         {
            // Produces
            // "ROUTERADDRESS=..;ROUTERTYPE=..;TARGETADDRESS=..;TARGETTYPE=..;SLOTNO=..;RACKNO=..;SUBNET=..;"
            // with a trailing semicolon; a null address gives an empty string.
            sbResult.Append("ROUTERADDRESS=");
            // The gateway address uses the overload with an empty log device, so an S7USB router
            // address is resolved without a log device name.
            sbResult.Append(GetS7AddressString(s7Adr.NextS7GatewayAddress));
            sbResult.Append(";ROUTERTYPE=");
            sbResult.Append(GetS7AddressTypeString(s7Adr.NextS7GatewayAddress));
            sbResult.Append(";TARGETADDRESS=");
            sbResult.Append(GetS7AddressString(s7Adr.RemoteStationAddress));
            sbResult.Append(";TARGETTYPE=");
            sbResult.Append(GetS7AddressTypeString(s7Adr.RemoteStationAddress));
            sbResult.Append(";SLOTNO=");
            sbResult.Append(s7Adr.Slot);
            sbResult.Append(";RACKNO=");
            sbResult.Append(s7Adr.Rack);
            sbResult.Append(";SUBNET=");

            // SUBNET stays empty, though the key is still written, when the id is not exactly six
            // bytes long.
            if (s7Adr.RemoteStationAddress.SubnetId.Length == 6)
            {
               // see, S7:subnet identifier: format = address-0000-network, address ist 4 bytes lang, angehängt wird -0000,
               // um insgesamt 8 zeichen = 4 bytes darzustellen (das war früher mit 5Bytes möglich)
               byte[] networkId = s7Adr.RemoteStationAddress.SubnetId;
               // Only bytes 0, 1, 4 and 5 of the six-byte subnet id are written, with "-0000-"
               // between them; bytes 2 and 3 are never emitted. For bytes 00 A1 xx xx 00 01 the
               // text is "00A1-0000-0001".
               sbResult.Append(String.Format("{0:X2}{1:X2}-0000-{2:X2}{3:X2}", networkId[0], networkId[1], networkId[4], networkId[5]));
            }
            sbResult.Append(";");
         }

         return sbResult.ToString();
      }

      /// <summary>
      /// Retreives the S7 address type from the medium address.
      /// </summary>
      /// <param name="adr">The medium address.</param>
      /// <returns>The S7 address type as string, like MPI, Profibus and so on.</returns>
      static public string GetS7AddressTypeString(IMediumAddress adr)
      {
         string adrTypeStr = "";

         if (adr != null)
         {
            OamProtocolType adrProtoType = adr.ProtocolType;
            switch (adrProtoType)
            {
               case OamProtocolType.MPI:
                  adrTypeStr = DEVICEMODEMPI;
                  break;
               case OamProtocolType.Profibus:
                  adrTypeStr = "PROFIBUS";
                  break;
               case OamProtocolType.ISH:
                  adrTypeStr = "H1";
                  break;
               case OamProtocolType.IP:
                  adrTypeStr = "IP";
                  break;
               case OamProtocolType.ITK:
                  adrTypeStr = "KBUS";
                  break;
               case OamProtocolType.S7USB:
                  adrTypeStr = DEVICEMODES7USB;
                  break;
               default:
                  adrTypeStr = "invalid";
                  break;
            }
         }

         return adrTypeStr;
      }

      /// <summary>
      /// Reads the PropertyStorageModel entry from <see langword="ICoreObject" /> (device) of Hmi-Sharedmodel.
      /// </summary>
      /// <param name="device"> <see langword="ICoreObject" /> of a Hmi device.</param>
      /// <returns>The string representing the designated transfer mode.</returns>
      static public string GetDefaultTransferMode(ICoreObject device)
      {
         return DlcCommon.GetPropertyValue(device, "Transfer_ESDefaultInterface") as string;
      }

      /// <summary>
      /// Compressess one or more types of a directory to as a archieved zip file.
      /// </summary>
      /// <param name="sourceDirName">Directory of content source.</param>
      /// <param name="targetFileName">Archive file path.</param>
      /// <returns>Error code</returns>
      static public ZipErrorCode ZipFolder(string sourceDirName, string targetFileName)
      {
         try
         {
            // An existing archive is removed first so the new zip does not mix with or fail on the
            // old file.
            if (File.Exists(targetFileName) == true)
            {
               File.Delete(targetFileName);
            }
            ArchivingServiceFacade.DirectoryArchivingHelper.ArchiveDirectory(sourceDirName, targetFileName);
         }
         catch (UnauthorizedAccessException)
         {
            return ZipErrorCode.UnauthorizedAccess;
         }
         catch (NotSupportedException)
         {
            return ZipErrorCode.InvalidPathFormat;
         }
         catch (IOException)
         {
            return ZipErrorCode.Failed;
         }
         return ZipErrorCode.OK;
      }

      /// <summary>
      /// Write a string to file (into %temp%)
      /// </summary>
      /// <param name="text"></param>
      static public void WriteLog(string text)
      {
         const int MaxTrials = 3;

         // move logfile to a backup file if it is too big
         for (int i = 0; i < MaxTrials; i++)
         {
            try
            {
               if (File.Exists(LogFile))
               {
                  bool isUnicodeLog = false;
                  using (StreamReader sr = new StreamReader(LogFile, true))
                  {
                     Encoding encoding = sr.CurrentEncoding;
                     // StreamReader with detectEncoding reports Default or ASCII when the file has
                     // no Unicode byte order mark, so an old ANSI log counts as needing rotation;
                     // the flag name is the reverse of its meaning.
                     if (encoding == Encoding.Default || encoding == Encoding.ASCII)
                     {
                        isUnicodeLog = true;
                     }
                  }

                  FileInfo LogFileInfo = new FileInfo(LogFile);

                  // A log of 1,000,000 bytes or more, or one still in ANSI, is moved to a ".1"
                  // backup so the Unicode writer below never appends to a file in another
                  // encoding.
                  if (LogFileInfo.Length >= (1000 * 1000) || isUnicodeLog) //  1000 KB or still ANSI
                  {
                     // Only one backup generation is kept: an existing ".1" file is deleted before
                     // the move, so at most about two megabytes of log remain.
                     string backupFile = LogFile + ".1";
                     if (File.Exists(backupFile))
                     {
                        File.Delete(backupFile);
                     }
                     File.Move(LogFile, backupFile);
                  }
               }
               // Leaves the retry loop after the first pass without an IOException; after three
               // failing passes the log is appended to unrotated.
               break;
            }
            catch (IOException)
            {
               // try again, give up silently after the last trial
            }
         }

         for (int i = 0; i < MaxTrials; i++)
         {
            FileStream fileStream = null;
            try
            {
               // FileShare.Read lets other readers open the log while it is written, but a second
               // writer in another process gets an IOException and is retried up to three times.
               fileStream = new FileStream(LogFile, FileMode.Append, FileAccess.Write, FileShare.Read);
               using (StreamWriter singleFileWriterSyncfile = new StreamWriter(fileStream, Encoding.Unicode))
               {
                  // From here the writer owns the stream and disposes it; clearing the local keeps
                  // the finally block from disposing it a second time.
                  fileStream = null;
                  // Empty lines are dropped, so "\r\n" pairs and blank lines produce no entries,
                  // and every written line gets its own timestamp and thread prefix.
                  var lines = text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                  foreach (string line in lines)
                  {
                     // Timestamps are UTC with invariant culture, so entries from different user
                     // locales sort and compare the same way.
                     singleFileWriterSyncfile.Write(DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss ES", CultureInfo.InvariantCulture));
                     // The managed thread id is left-padded to five characters so the text after
                     // the prefix lines up in columns.
                     string threadId = System.Threading.Thread.CurrentThread.ManagedThreadId.ToString(CultureInfo.InvariantCulture).PadLeft(5);
                     singleFileWriterSyncfile.Write("(" + threadId + ") ");
                     singleFileWriterSyncfile.WriteLine(line);
                  }
                  singleFileWriterSyncfile.Flush();
               }
               break;
            }
            catch (System.Security.SecurityException)
            {
               // try again, give up silently after the last trial
            }
            catch (IOException)
            {
               // try again, give up silently after the last trial
            }
            finally
            {
               // Set only when the StreamWriter constructor threw before taking ownership of the
               // stream.
               if (fileStream != null)
               {
                  fileStream.Dispose();
                  fileStream = null;
               }
            }
         }
      }

      /// <summary>
      /// Gets the generates path of the given ~HmiDevice
      /// </summary>
      /// <param name="device">the ~HmiDevice</param>
      /// <returns>The generates path</returns>
      static public string GetGeneratesPath(IHmiObject device)
      {
         return Path.Combine(GetGeneratesPathWithoutGenerates(device), "Generates");
      }

      /// <summary>
      /// Gets the intermediate device folder of the given ~HmiDevice, i.e. the generates path without the generates folder.
      /// </summary>
      /// <param name="device">the ~HmiDevice</param>
      /// <returns>The intermediate device folder</returns>
      static public string GetGeneratesPathWithoutGenerates(IHmiObject device)
      {
         // The load is expected to return the folder-paths service; the "as" cast gives null and
         // this chain throws NullReferenceException if it does not.
         String devicePath = (((IWorkingContextProvider)device.Target).WorkingContext.
               DlcManager.Load("Siemens.Welrator.Hmi.Es2rt.Frame.Broker.DeviceFolderPathsDlc", true)
               as Siemens.Welrator.Hmi.Global.Common.Services.IDeviceFolderPaths)
                     .GetIntermediateHmiDeviceFolder(device.CoreObject);
         // An empty path is treated as a failed compile step and reported as an exception rather
         // than returned.
         if (String.IsNullOrEmpty(devicePath))
            throw new System.InvalidOperationException("intermediatedeviceFolderPath does not exist after compile");

         return devicePath;
      }

      /// <summary>
      /// Logs the exception.
      /// </summary>
      /// <param name="caller"> The caller </param>
      /// <param name="exception"> the exception </param>
      static public void LogException(Object caller, Exception exception)
      {
         // add to Utah's ErrorLogFile
         ErrorLogFile.AddMessageToLogFile(caller, exception);
         // add to our file
         WriteLog(exception.ToString());
      }

      /// <summary>
      /// Gets the cureent <see langword="devcie" /> provided by an <see langword="ICoreObject"/> 
      /// </summary>
      /// <param name="coreObject">The <see langword="ICoreObject" /> which should give the device context</param>
      /// <returns>the IHmiDevice context</returns>
      static public IHmiDevice GetCurrentDevice(ICoreObject coreObject)
      {
         if (coreObject == null)
            return null;

         IHmiDevice device = null;
         ICoreObject hmiApplicationData = null;

         // we need the IHmiDevice, so get the hmiDevice and jump to the device property.
         hmiApplicationData = DownloadUtils.GetCoreObjectThatIsHmiApplicationData(coreObject);
         if (hmiApplicationData != null)
         {
            // The device object is reached from the application data through its HmiDevice link;
            // any missing step returns null.
            ICoreObject hmiDeviceData = hmiApplicationData.GetLinkedObject("Siemens.Welrator.HwConfiguration.Hmi.Model.HmiApplicationData.HmiDevice",
               GetLinkedObjectsFlags.Targets | GetLinkedObjectsFlags.ReturnMultipleObjectsIfNoRelationExists);
            if (hmiDeviceData != null)
            {
               IHmiObject hmiObject = HmiObjectConstants.GetHmiObjectFromObject(hmiDeviceData, false);
               if (hmiObject != null && hmiObject.Device != null)
                  device = hmiObject.Device as IHmiDevice;
            }
         }

         return device;
      }

      /// <summary>
      /// Check if a core object is corresponding to a Plus device based on the DeviceTypeData selected in 
      /// the device library or in the wizard.
      /// </summary>
      /// <param name="coreObject">The <see langword="ICoreObject" /> which should be checked.</param>
      /// <returns><see langword="true"/> if the core object belongs to a Plus device, else <see langword="false"/></returns>
      static public bool IsPlusDevice(ICoreObject coreObject)
      {
         // Unlike GetCurrentDevice, a missing device or service here throws instead of returning
         // null.
         IHmiDevice device = GetCurrentDevice(coreObject);
         if (device == null)
            throw new InvalidOperationException("The current device is null");

         IServiceProvider serviceProvider = device as IServiceProvider;
         if (serviceProvider == null)
            throw new InvalidOperationException("The current device is not a \"IServiceProvider\".");

         IConfigObject configObj = serviceProvider.GetService(typeof(IConfigObject)) as IConfigObject;
         if (configObj == null || configObj.AttributeAccess == null)
            throw new InvalidOperationException("The current device does not provide a service of type \"IConfigObject\".");

         // A device without the IsPlusDevice attribute counts as not a Plus device.
         return configObj.AttributeAccess.GetAnyAttribute<bool>(
            "IsPlusDevice",
            new AttributeAccessCode(), // no code, so take the default access
            false); // default value
      }

      /// <summary>
      /// Retrieve if ProSave is installed by PG or PC.
      /// </summary>
      /// <returns>true if ProSave is installed, otherwise false.</returns>
      public static bool IsProSaveInstalled()
      {
         // PDR1670079: Button 'Extras' access registry key without administrations rights
         IRegistryWrapper registryWrapper = new RegistryWrapper();
         // Only the Wow6432Node key under local machine is read, so only a registration in the
         // 32-bit registry view is found.
         string keyPathPtProSave64Bit = registryWrapper.LocalMachineKeyName +
            "\\SOFTWARE\\Wow6432Node\\Siemens\\Shared Tools\\PTProSave";
         string pathPTProSaveFolder = registryWrapper.GetValue(keyPathPtProSave64Bit, "Path") as string;
      
         // PTProSave.exe is needed. It checks the installed service packages and communicates with the device in FW level.
         if (string.IsNullOrEmpty(pathPTProSaveFolder))
            return false;
         
         return File.Exists(Path.Combine(pathPTProSaveFolder, "PTProSave.exe"));
      }

      /// <summary>
      /// Checks the given command has hmi-specific command objects.
      /// </summary>
      /// <param name="command"> The human machine interface command </param>
      /// <returns> the logical dependent value, whether it has a hmi command object </returns>
      internal static bool HasHmiCommandObject(ICommand command)
      {
         // A null command throws here; null command objects simply give false.
         if (command.CommandObjects != null)
         {
            foreach (object commandObject in command.CommandObjects)
            {
               // Objects that are not ICoreObject become null after the cast and are skipped,
               // since the lookup returns null for null.
               if (DownloadUtils.GetCoreObjectThatIsHmiApplicationData(commandObject as ICoreObject) != null)
               {
                  return true;
               }
            }
         }
         return false;
      }
      /// <summary>
      /// Gets the corresponding <see langword="ICoreObject" /> which has the type as defined with typename "Siemens.Welrator.HwConfiguration.Hmi.Model.HmiApplicationData" (HmiApplicationData)
      /// </summary>
      /// <param name="coreObject">if this parameter is an folder -> cancle, if this parameter is a device, then get the HmiObject -> HmiDevice -> HmiApplication</param>
      /// <returns>HmiApplicationData (ICoreObject)</returns>
      internal static ICoreObject GetCoreObjectThatIsHmiApplicationData(ICoreObject coreObject)
      {
         if (coreObject == null)
            return null;

         ICoreObject target = null;
         // Virtual folders are checked before plain type tests, and only those whose model parent
         // is an HMI device data object are mapped to that parent.
         var realObject = coreObject as Siemens.Automation.DomainServices.FolderService.IVirtualFolder;
         // The order of these checks matters: an object matching several types takes the first
         // matching branch.
         if (coreObject.IsTypeOf(HmiApplicationData.FullName))
         {
            target = coreObject;
         }
         else if (coreObject.IsTypeOf(DeviceData.FullName))
         {
            // The first device item that is application data wins; later ones are ignored.
            foreach (ICoreObject deviceItem in coreObject.GetLinkedObjects(DeviceData.DeviceItems,
               GetLinkedObjectsFlags.Targets | GetLinkedObjectsFlags.ReturnMultipleObjectsIfNoRelationExists))
            {
               if (deviceItem.IsTypeOf(HmiApplicationData.FullName))
               {
                  target = deviceItem;
                  break;
               }
            }
         }
         else if (realObject != null && ((ICoreObject)realObject.ModelParent).IsTypeOf(HmiDeviceData.FullName))
         {
            target = (ICoreObject)realObject.ModelParent;
         }
         else if (coreObject.IsTypeOf(HmiDeviceData.FullName))
         {
            target = coreObject.GetLinkedObject(HmiDeviceData.HmiApplication,
               GetLinkedObjectsFlags.Targets | GetLinkedObjectsFlags.ReturnMultipleObjectsIfNoRelationExists);
         }
         else if (coreObject.IsTypeOf(BaseDeviceItemData.FullName))
         {
            // Device items and folders walk upward recursively until an application data object is
            // found or a lookup returns null.
            target = GetCoreObjectThatIsHmiApplicationData(coreObject.GetLinkedObject(BaseDeviceItemData.LogicalContainer,
                GetLinkedObjectsFlags.Targets | GetLinkedObjectsFlags.ReturnMultipleObjectsIfNoRelationExists));
         }
         else if (coreObject.IsTypeOf(FolderData.FullName))
         {
            target = GetCoreObjectThatIsHmiApplicationData(coreObject.GetLinkedObject(FolderData.Parent,
               GetLinkedObjectsFlags.Targets | GetLinkedObjectsFlags.ReturnMultipleObjectsIfNoRelationExists));
         }
         else
         {
            // As a last resort the object's target is used, but only when that target is itself
            // application data.
            if (coreObject.GetTarget() != null)
            {
               target = coreObject.GetTarget().IsTypeOf(HmiApplicationData.FullName) ? coreObject.GetTarget() : null;
            }
         }
         return target;
      }

      /// <summary>
      /// Gets the selected object provided by the <see langword="ISelectionProvider"/>
      /// </summary>
      /// <param name="wc">The <see langword="IWorkingContext"/> which holds the <see langword="ISelectionProvider"/>, which will be checked for <see langword="ICoreOject"/></param>
      /// <returns>the <see langword="ICoreObject"/> coresponding to the selected object in the project tree</returns>
      internal static ICoreObject GetSelectedObject(IWorkingContext wc)
      {
         ISelectionProvider selectionProvider = wc.DlcManager.Load("Siemens.Automation.CommonServices.SelectionProvider") as ISelectionProvider;
         if (selectionProvider != null)
         {
            // Selection forms are tried in order: browsable wrapper, plain core object, virtual
            // folder under an HMI device, then a service provider.
            BrowsableSelection browsableSelection = selectionProvider.PrimarySelection as BrowsableSelection;
            if (browsableSelection != null)
            {
               return browsableSelection.SelectedObject as ICoreObject;
            }
            ICoreObject coreObject = selectionProvider.PrimarySelection as ICoreObject;
            if (coreObject != null)
            {
               return coreObject;
            }
            Siemens.Automation.DomainServices.FolderService.IVirtualFolder realObject = selectionProvider.PrimarySelection as Siemens.Automation.DomainServices.FolderService.IVirtualFolder;
            if (realObject != null && ((ICoreObject)realObject.ModelParent).IsTypeOf(HmiDeviceData.FullName))
            {
               return realObject.ModelParent as ICoreObject;
            }
            IServiceProvider sp = selectionProvider.PrimarySelection as IServiceProvider;
            if (sp != null)
            {
               return sp.GetService(typeof(ICoreObject)) as ICoreObject;
            }
         }
         return null;
      }

      /// <summary>
      /// copies a file to a target localtion without changing the read only property.
      /// </summary>
      /// <param name="sourceFile"> the source file </param>
      /// <param name="targetFile"> the location to be copied to </param>
      public static void CopyFileNotReadOnly(string sourceFile, string targetFile)
      {
         // The read-only flag on an existing target is cleared first because File.Copy with
         // overwrite fails on a read-only target.
         if (File.Exists(targetFile))
         {
            FileInfo fi0 = new FileInfo(targetFile);
            fi0.IsReadOnly = false;
         }
         File.Copy(sourceFile, targetFile, true);
         // The copy takes the source attributes, so the flag is cleared again to leave the target
         // writable.
         FileInfo fi = new FileInfo(targetFile);
         fi.IsReadOnly = false;
      }

      /// <summary>
      /// Determines whether [has valid file name] [the specified file name].
      /// </summary>
      /// <param name="workingContext">The working context.</param>
      /// <param name="fileName">Name of the file.</param>
      /// <param name="errorString">The error string in case of error.</param>
      /// <returns>
      ///   <c>true</c> if [has valid file name] [the specified file name]; otherwise, <c>false</c>.
      /// </returns>
      internal static bool HasValidFileName(IWorkingContext workingContext, string fileName, out MultiLanguageString errorString)
      {
         CharacterRestrictionParameters checkParams = DownloadUtils.GetCharacterRestrictionParameters(fileName, "Name", true);
         ICharacterRestrictionService checkService = workingContext.DlcManager.Load("Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base.CharacterRestriction.CharacterRestrictionService") as ICharacterRestrictionService;
         // If the restriction service cannot be loaded the name counts as invalid, with a null
         // error string.
         if (checkService == null)
         {
            errorString = null;
            return false;
         }

         return checkService.CheckCharacterRestrictions(checkParams, out errorString);
      }

      /// <summary>
      /// Determines if the given IHmiDevice has the Il download behaviour.
      /// </summary>
      /// <param name="device">IHmiDevice to be validated</param>
      /// <returns>True when the given IHmiDevice has the IL download behaviour</returns>
      internal static bool IsIlDownloadBehaviour(IHmiDevice device)
      {
         if (device == null)
            throw new ArgumentNullException("device");

         // Only the Unified runtime has this behaviour; every other runtime returns false.
         if (device.GetRuntime() != HmiApplicationRtId.Unified)
         {
            return false;
         }

         return true;
      }

      /// <summary>
      /// Determines if the given IHmiDevice has device type Unified Comfort Panels <see cref="UNIFIEDCOMFORTRESOURCEID"/>
      /// </summary>
      /// <param name="device"></param>
      /// <returns>true when the type is unified comfort panel</returns>
      internal static bool IsUnifiedComfort(IHmiDevice device)
      {
         if (device == null)
            throw new ArgumentNullException("device");

         // Null device type info or categories gives a null category, so the result is false
         // without throwing.
         var category = device.GetDeviceTypeInfo()?.Categories?.Find(x => x.OfficalCategoryName.ResourceId == UNIFIEDCOMFORTRESOURCEID);

         // The device also needs the Unified runtime; a matching category alone is not enough.
         return category?.OfficalCategoryName != null && IsIlDownloadBehaviour(device);
      }

      /// <summary>
      /// get a set of parameters used in the call of <see cref="ICharacterRestrictionService.CheckCharacterRestrictions"/> service
      /// that ensure that names that are needed for the transfer process as the file name written to temp folder, 
      /// doesn't hold any special characters within the name. Thereby HMI-Concrole service could be hardened. 
      /// Character restriction don't use static string resources so localized errors were not expected.
      /// </summary>
      /// <param name="value2Validate"> The value to validate. </param>
      /// <param name="propertyName"> The name of the property to validate. </param>
      /// <param name="giveReason"> Whether to give a reason to the caller. </param>
      /// <returns> The CharacterRestrictionParameters. </returns>
      private static CharacterRestrictionParameters GetCharacterRestrictionParameters(string value2Validate, string propertyName, bool giveReason)
      {
         CharacterRestrictionParameters characterRestrictionParameters = new CharacterRestrictionParameters();
         CharacterRestrictionsObject characterRestrictionsObject = new CharacterRestrictionsObject();
         characterRestrictionsObject.RegularExpression = null;
         characterRestrictionsObject.RegularExpressionFormat = PreDefinedRegExpFormat.Filename;
         characterRestrictionsObject.DeadCharacters = null;
         // Names longer than 256 characters fail; a minimum of -1 sets no lower length bound.
         characterRestrictionsObject.MaxTextLength = 256;
         characterRestrictionsObject.MinTextLength = -1;
         characterRestrictionsObject.DeadWords = null;
         characterRestrictionsObject.AllowedCharacterSets = CharacterSets.Letters;

         CharacterRestrictionFlags characterRestrictionFlags = new CharacterRestrictionFlags();
         // Only the file name format and the allowed character sets are checked, because only
         // those two flags are set; the other null settings stay unused.
         characterRestrictionFlags = characterRestrictionFlags | CharacterRestrictionFlags.RegularExpressionFormat;
         characterRestrictionFlags = characterRestrictionFlags | CharacterRestrictionFlags.AllowedCharacterSets;
         characterRestrictionsObject.CRFlags = characterRestrictionFlags;

         //Use same settings as for Step 7-Configuration
         characterRestrictionsObject.TargetOS = "Windows";

         characterRestrictionParameters.ValueToValidate = value2Validate;
         characterRestrictionParameters.GiveReason = giveReason;
         characterRestrictionParameters.PropertyName = propertyName;
         characterRestrictionParameters.CharacterRestrictionObject = characterRestrictionsObject;

         return characterRestrictionParameters;
      }

      #endregion
   }
}
