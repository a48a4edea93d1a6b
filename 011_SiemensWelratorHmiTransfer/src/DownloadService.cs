/*
 * Runs the HMI download through three stages, check, download and post-download, that share per-id
 * state kept in two maps. For each id the check stage's Init must run first. It records the
 * device's station name, copies the connection's transfer settings onto the device and stores the
 * loader built for that device. Most later calls look the loader up by id and throw
 * ArgumentException when no check Init stored a key, then hand the work to that loader. Download
 * steps write trace entries tagged with the project name captured in the download Init. Every
 * Dispose cleans up all loaders and empties both maps.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.DomainServices;
using Siemens.Automation.FrameApplication;

using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Screen;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Automation.ReleaseManagement;
using Siemens.Welrator.Hmi.Utah.ExternalProjectObjects;
using Siemens.Welrator.HwConfiguration;
using Siemens.Welrator.HwConfiguration.Hmi.Model;
using Siemens.Automation.OnlineHelp;
using Siemens.Welrator.Hmi.Es2rt.Broker.Scan;

using Siemens.Welrator.Hmi.Transfer.Download.DownloadMessage;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.Utah.DeviceTransfer;
using Siemens.Welrator.Hmi.Transfer.OnlineModel;
using Siemens.Welrator.Hmi.Transfer.DownloadTracing;
using Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces;
using OamPeripheralBase=Siemens.Automation.OnlineAccess.OnlineInterface.IPeripheralBase;
using Siemens.Automation.Utilities;
using Siemens.Welrator.Hmi.Utah.Common.Helper;
using Siemens.Welrator.Hmi.Global.Helper;
using Siemens.Welrator.Hmi.Transfer.RuntimeCompilerFamilyData;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// DownloadService will coordinate the entire download procedure.
    /// </summary>
    public class DownloadService : IDlc, ICheckBeforeDownload, IDownload, IPostDownload
    {
        #region Member

        /// <summary>
        /// Set by Attach and cleared by Detach; check Init passes it to every loader it creates.
        /// </summary>
        private IWorkingContext m_WorkingContext;
        /// <summary>
        /// Maps a download id to its loader; a key whose value is null can exist, see check Init.
        /// </summary>
        private Dictionary<int, IHmiLoader> m_Loader;
        private DownloadTracer m_dlTracer;
        /// <summary>
        /// Station name per id; every trace entry reads it by id.
        /// </summary>
        private Dictionary<int, string> m_devicesNames;
        /// <summary>
        /// One value shared by all ids: the last download Init that resolves a device overwrites
        /// it.
        /// </summary>
        private string m_projectName;

        #endregion Member

        #region Properties

        private Dictionary<int, IHmiLoader> Loader
        {
            get
            {
                // Created on first use; Dispose and PreDetach set the field to null, so the next
                // access starts with an empty map.
                if (m_Loader == null)
                {
                    m_Loader = new Dictionary<int, IHmiLoader>();
                }
                return m_Loader;
            }
        }

        private Dictionary<int, string> DevicesNames
        {
            get
            {
                // Created lazily and reset by Dispose in the same way as the loader map.
                if (m_devicesNames == null)
                {
                    m_devicesNames = new Dictionary<int, string>();
                }
                return m_devicesNames;
            }
        }
        #endregion Properties

        #region private Methodes

        /// <summary>
        /// Stores the transfer parameters of the used connection on the device.
        /// </summary>
        /// <param name="device">
        /// Device to configure.
        /// </param>
        /// <param name="loadConnection">
        /// Connection to read the parameters from.
        /// </param>
        private void SaveLoadParameter(IHmiDevice device, ILoadConnection loadConnection)
        {
            // Only the connection of this one type is read; without it, or without its node, the
            // device keeps whatever transfer settings it already had.
            IConnection conn = loadConnection.GetConnectionOfConnectionType("Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiClassic");
            if (conn != null && conn.Node != null)
            {
                IOamAddress oamAddr = conn.Node.Address;
                IOamLocalBoard oamCp = conn.Node.Configuration.Board;

                // The address family name picks the mode. Each case casts with "as" and does
                // nothing when the cast fails, and an unknown family leaves the device unchanged.
                switch (oamAddr.FamilyName)
                {
                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiComAddress":
                        {
                            IHmiComAddress hmiComAddr = oamAddr as IHmiComAddress;
                            if (hmiComAddr != null)
                            {
                                device.TransferMode = TransferModeEnum.SERIAL;
                                device.SerialBaudRate = hmiComAddr.AddressData;
                                // Board name and number are joined with no separator; a board
                                // named "COM" with number 1 would give "COM1".
                                device.SerialPort = oamCp.Name + oamCp.Number.ToString();
                            }
                        }
                        break;

                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiComAddress":
                        {
                            IHmiPpiComAddress hmiPpiComAddr = oamAddr as IHmiPpiComAddress;
                            if (hmiPpiComAddr != null)
                            {
                                device.TransferMode = TransferModeEnum.PPISERIAL;
                                device.SerialBaudRate = hmiPpiComAddr.AddressData;
                                device.SerialPort = oamCp.Name + oamCp.Number.ToString();
                            }
                        }
                        break;
                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetAddress":
                        {
                            IHmiEthernetAddress hmiEthernetAddr = oamAddr as IHmiEthernetAddress;
                            if (hmiEthernetAddr != null)
                            {
                                device.TransferMode = TransferModeEnum.ETHERNET;
                                // The device flag follows the address data exactly, true or false.
                                if (hmiEthernetAddr.AddressData.UseDeviceAddress == true)
                                {
                                    device.UseDeviceAddress = true;
                                }
                                else
                                {
                                    device.UseDeviceAddress = false;
                                }
                                device.ComputerNameOrIP = hmiEthernetAddr.AddressData.ComputerNameOrIpAddress;
                            }
                        }
                        break;
                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiFileAddress":
                        {
                            IHmiFileAddress hmiFileAddr = oamAddr as IHmiFileAddress;
                            if (hmiFileAddr != null)
                            {
                                device.TransferMode = TransferModeEnum.FILE;
                                // The same directory string is written both as the file target and
                                // as the path to the target OS.
                                device.FileTargetDir = hmiFileAddr.AddressData;
                                device.PathToTargetOS = hmiFileAddr.AddressData;
                            }
                        }
                        break;
                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiHttpAddress":
                        {
                            IHmiHttpAddress httpAddr = oamAddr as IHmiHttpAddress;
                            if (httpAddr != null)
                            {
                                // Only the address, user name and SSL flag are copied from the
                                // HTTP address data.
                                device.TransferMode = TransferModeEnum.HTTP;
                                device.HttpAddress = httpAddr.AddressData.Address;
                                device.HttpUserName = httpAddr.AddressData.User;
                                device.HttpUseSSL = httpAddr.AddressData.UseSSL;
                            }
                        }
                        break;
                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiUsbAddress":
                        {
                            IHmiUsbAddress usbAddr = oamAddr as IHmiUsbAddress;
                            if (usbAddr != null)
                            {
                                // USB and PPI USB set only the mode; their addresses carry no data
                                // that is copied.
                                device.TransferMode = TransferModeEnum.USB;
                            }
                        }
                        break;
                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiUsbAddress":
                        {
                            IHmiPpiUsbAddress ppiUsbAddr = oamAddr as IHmiPpiUsbAddress;
                            if (ppiUsbAddr != null)
                            {
                                device.TransferMode = TransferModeEnum.PPIUSB;
                            }
                        }
                        break;
                    case "S7Sps7":
                        {
                            // S7 addresses are handled separately because mode and address fields
                            // depend on the remote station's protocol.
                            SetS7TransferParameter(device, conn.Node);
                        }
                        break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// Sets the S7 transfer parameters to the specified device
        /// </summary>
        /// <param name="device">The device to configure</param>
        /// <param name="node">The OAM node to retrieve the data from</param>
        static void SetS7TransferParameter(IHmiDevice device, INode node)
        {
            // Any non-S7 node address leaves the device untouched.
            ISPS7Address s7Addr = node.Address as ISPS7Address;
            if (s7Addr == null)
            {
                return;
            }

            // The mode is stored first, and the switch below reads it back to decide which field
            // gets the address string.
            device.TransferMode = GetAddressType(s7Addr.RemoteStationAddress);
            switch (device.TransferMode)
            {
                case TransferModeEnum.MPI:
                    device.MPIAddress = DownloadUtils.GetS7AddressString(s7Addr.RemoteStationAddress);
                    device.MPIRouting = s7Addr.S7Routing;
                    break;

                case TransferModeEnum.TCPIP:
                    // For TCP/IP the formatted station address goes into the computer name or IP
                    // field rather than the MPI address.
                    device.ComputerNameOrIP = DownloadUtils.GetS7AddressString(s7Addr.RemoteStationAddress);
                    device.MPIRouting = s7Addr.S7Routing;
                    break;

                case TransferModeEnum.USB:
                    // For USB the node configuration name is added to the address string, and
                    // routing is forced off.
                    device.MPIAddress = DownloadUtils.GetS7AddressString(s7Addr.RemoteStationAddress, node.Configuration.Name);
                    device.MPIRouting = false;
                    break;
                // For SERIAL, the fallback from GetAddressType, no address field is written and
                // MPIRouting keeps the device's earlier value, which still drives the router
                // choice below.
                default: break;
            }
            // Routing info is built from the whole S7 address only when routing is on; otherwise
            // the empty string clears any router left from an earlier setting.
            if (device.MPIRouting == true)
            {
                device.MPIRouter = DownloadUtils.CreateRoutingInfo(s7Addr);
            }
            else
            {
                device.MPIRouter = "";
            }
        }
        /// <summary>
        /// Gets the transfer mode from the medium address
        /// </summary>
        /// <param name="adr">The medium address</param>
        /// <returns>The transfer mode</returns>
        private static TransferModeEnum GetAddressType(IMediumAddress adr)
        {
            // SERIAL is returned for a null address and for any protocol not listed in the switch.
            TransferModeEnum type = TransferModeEnum.SERIAL;

            if (adr != null)
            {
                switch (adr.ProtocolType)
                {
                    // CP and MPI both yield MPI mode.
                    case OamProtocolType.CP:
                    case OamProtocolType.MPI:
                        type = TransferModeEnum.MPI;
                        break;
                    case OamProtocolType.TCPIP:
                        type = TransferModeEnum.TCPIP;
                        break;
                    case OamProtocolType.USB:
                        type = TransferModeEnum.USB;
                        break;
                }
            }
            return type;
        }
        private DownloadTracer Tracer
        {
            get
            {
                if (m_dlTracer == null)
                {
                    // Taken once from the shared DownloadTracer instance and cached in the field.
                    m_dlTracer = DownloadTracer.Instance;
                }
                return m_dlTracer;
            }
        }

        #endregion

        #region IDlc Members

        public void PostAttach()
        {
        }

        /// <summary>
        /// The FWE calls the attach function, which contains the loads dependent init functions.
        /// </summary>
        /// <param name="workingContext">
        /// In the workingContext all execution dependent data is delivered.
        /// </param>
        /// <returns>
        /// Indicates the result of attaching the DLC.
        /// </returns>
        public bool Attach(Automation.Basics.IWorkingContext workingContext)
        {
            // Always reports success; the stored context is passed to the loaders when they are
            // created.
            m_WorkingContext = workingContext;
            return true;
        }

        public IWorkingContext WorkingContext
        {
            get { return m_WorkingContext; }
        }

        /// <summary>
        /// The FWE calls the clone function to try to get a new Instance of this DLC that works indepently in the provided working context.
        /// </summary>
        /// <param name="workingContext">
        /// In the workingContext all execution dependent data is delivered.
        /// </param>
        /// <returns>
        /// Returns a new instances of the DLC if cloning is supported otherwise returns null.
        /// </returns>
        public IDlc Clone(IWorkingContext workingContext)
        {
            return null;
        }

        /// <summary>
        /// Deinitilaze part 1(requirement).
        /// </summary>
        /// <returns>
        /// Indicates the unload requirements of the DLC.
        /// </returns>
        public Automation.Basics.PreDetachResults CanUnload
        {
            get { return Siemens.Automation.Basics.PreDetachResults.Ok; }
        }

        /// <summary>
        /// Deinitilaze part 2(Preparation).
        /// </summary>
        public void PreDetach()
        {
            // Drops only the map reference; unlike Dispose, it calls no CleanUp on the loaders.
            m_Loader = null;
        }

        /// <summary>
        /// Detach the DLC.
        /// </summary>
        public void Detach()
        {
            m_WorkingContext = null;
        }

        /// <summary>
        /// Gets the Classname of the DLC.
        /// </summary>
        public string ClassName
        {
            get { return this.GetType().FullName; }
        }



        #endregion


        #region ICheckBeforeDownload Members

        void ICheckBeforeDownload.Init(int id, ICommand command, IMessagePathFactory messagePathFactory, ILoadMessageHeadline loadMessageHeadline, ILoadConnection loadConnection, ILoadData loadData, ILoadCommonData loadCommonData)
        {
            // A repeated id is rejected before anything else, so one id cannot get a second loader
            // while its first one remains.
            if (Loader.ContainsKey(id))
            {
                throw new ArgumentException("A check is already performed for id: " + Convert.ToString(id, CultureInfo.InvariantCulture), "id");
            }
            if (loadConnection == null)
            {
                throw new ArgumentNullException("loadConnection");
            }
            // With no offline target, or no device resolved from it, nothing is stored, and later
            // calls for this id throw ArgumentException.
            ICoreObject currentHmiDeviceICO = loadConnection.OfflineTarget;
            if (currentHmiDeviceICO != null)
            {
                IHmiDevice currentHmiDevice = DownloadUtils.GetCurrentDevice(currentHmiDeviceICO);
                if (currentHmiDevice != null)
                {
                    // The name is added before the loader, so whenever the loader map has an id,
                    // the name map has it as well.
                    DevicesNames.Add(id, currentHmiDevice.HmiStationName);

                    // Calls private member SaveLoadParameter.
                    // Needed to load automaticly used connection properties.
                    SaveLoadParameter(currentHmiDevice, loadConnection);

                    // The loader comes from the family data for the device's runtime compiler
                    // family and receives the context stored by Attach.
                    Loader.Add(id, RuntimeCompilerFamilyDataFactory.Singleton.GetRuntimeCompilerFamilyData(currentHmiDevice.RuntimeCompilerFamily).GetLoader(currentHmiDevice, m_WorkingContext, command));

                    // The entry already exists when this throws, so later calls for this id find
                    // the key and take their null-loader branches.
                    if (Loader[id] == null)
                    {
                        throw new ArgumentException("NO CHECKER for " + currentHmiDevice.DisplayNameLocalized);
                    }
                    Loader[id].InitCheck(messagePathFactory, loadMessageHeadline, loadConnection, command);
                }
            }
        }

        bool ICheckBeforeDownload.CheckForNeedCompile(int id, IList<NeedCompile> objectsToCompileList)
        {
            if (!Loader.ContainsKey(id))
            {
                throw new ArgumentException("No initialisation was performed for id: " + Convert.ToString(id, CultureInfo.InvariantCulture), "id");
            }
            bool result = false;
            // A null loader yields false, meaning nothing needs compiling.
            if (Loader[id] != null)
            {
                result = Loader[id].CheckForNeedCompile(objectsToCompileList);
            }
            return result;
        }

        void ICheckBeforeDownload.CheckBeforeDownload(int id)
        {
            if (!Loader.ContainsKey(id))
            {
                throw new ArgumentException("No initialisation was performed for id: " + Convert.ToString(id, CultureInfo.InvariantCulture), "id");
            }

            IHmiLoader loader = Loader[id];

            if (loader == null)
            {
                throw new InvalidOperationException(String.Format("The loader for id: {0} is null", id));
            }

            // With two or more ids initialised, for example two devices checked together, the
            // multi-device check gets every stored loader. Only when it returns true does the
            // request get modified, and the single-device path below is skipped.
            if (Loader.Values.Count > 1)
            {
                // if more than one device is to be downloaded at the same time, we check for forbidden features first:
                if (loader.CheckMultiDeviceDownloadRequest(Loader.Values))
                {
                    loader.CheckAndModifyDownloadRequest();
                }

                return;
            }
            loader.CheckAndModifyDownloadRequest();
        }

        void ICheckBeforeDownload.Dispose()
        {
            // This empties both maps, so an IDownload.Init called afterwards on this instance
            // throws ArgumentException for every id.
            Dispose();
        }

        bool ICheckBeforeDownload.ExpandDownload(int id, IList<ExpandDownload> additionalObjectsToDownloadList)
        {
            if (!Loader.ContainsKey(id))
            {
                throw new ArgumentException("No initialisation was performed for id: " + Convert.ToString(id, CultureInfo.InvariantCulture), "id");
            }
            // After the id check this always returns false, and the list is never extended.
            return false;
        }

        #endregion

        #region IDownload


        void IDownload.Init(int id, ICommand command, IMessagePathFactory messagePathFactory, ILoadMessageHeadline loadMessageHeadline, ILoadConnection loadConnection, IDomainServiceProcessState domainServiceProcessState, ILoadData loadData, ILoadCommonData loadCommonData)
        {
            // The download stage requires the check stage's Init for the same id on this instance.
            if (!Loader.ContainsKey(id))
            {
                throw new ArgumentException("No CheckBeforeDownload was used for id: " + Convert.ToString(id, CultureInfo.InvariantCulture), "id");
            }
            if (loadConnection != null)
            {
                ICoreObject currentHmiDeviceICO = loadConnection.OfflineTarget;
                if (currentHmiDeviceICO != null)
                {
                    IHmiDevice currentHmiDevice = DownloadUtils.GetCurrentDevice(currentHmiDeviceICO);
                    if (currentHmiDevice != null)
                    {
                        // The first non-empty segment is taken as the project name;
                        // "\Proj\Station\HMI" gives "Proj".
                        string[] fullName = currentHmiDevice.FullName.Split(new string[] { @"\" }, StringSplitOptions.RemoveEmptyEntries);
                        if (fullName.Length > 0)
                        {
                            m_projectName = fullName[0];
                        }

                        if (Loader[id] == null)
                        {
                            throw new ArgumentException("NO LOADER for " + currentHmiDevice.DisplayNameLocalized);
                        }

                        // The service passes itself to the loader along with the process state and
                        // the device object.
                        Loader[id].InitDownload(this, messagePathFactory, domainServiceProcessState, loadMessageHeadline, currentHmiDeviceICO, command);
                    }
                }
            }
            // Written even when no device resolved; the name lookup succeeds because the id check
            // above guarantees a stored name.
            Tracer.AddLogEntry("Init", m_projectName, DevicesNames[id]);
        }

        bool IDownload.CanCalculateTotalDownloadSize(int id)
        {
            bool result = false;
            // The id is read with the indexer directly, so an unknown id raises
            // KeyNotFoundException rather than ArgumentException.
            if (Loader[id] != null)
            {
                result = Loader[id].CanCalculateTotalDownloadSize();
            }
            return result;
        }

        long IDownload.CalculateTotalDownloadSize(int id)
        {
            // -1 is returned when there is no loader to compute the size.
            long result = -1;
            if (Loader[id] != null)
            {
                result = Loader[id].CalculateTotalDownloadSize();
            }
            return result;
        }

        bool IDownload.PreDeviceDownload(int id)
        {
            if (!Loader.ContainsKey(id))
            {
                throw new ArgumentException("No initialisation was done for id: " + Convert.ToString(id, CultureInfo.InvariantCulture), "id");
            }
            // Short-circuits to false for a null loader.
            return Loader[id] != null && Loader[id].PreDownload();
        }

        bool IDownload.PreTargetDownload(int id)
        {
            if (!Loader.ContainsKey(id))
            {
                throw new ArgumentException("No initialisation was done for id: " + Convert.ToString(id, CultureInfo.InvariantCulture), "id");
            }
            // Only the id is validated; no other work happens at this step.
            return true;
        }

        bool IDownload.Download(int id)
        {
            bool result = false;
            if (!Loader.ContainsKey(id))
            {
                throw new ArgumentException("No initialisation was done for id: " + Convert.ToString(id, CultureInfo.InvariantCulture), "id");
            }
            // Trace entries bracket the loader's download call.
            Tracer.AddLogEntry("PreDownload", m_projectName, DevicesNames[id]);
            if (Loader[id] != null)
            {
                result = Loader[id].Download();
            }
            // EndDownload runs once Download has returned, whatever its result.
            Loader[id].EndDownload();
            Tracer.AddLogEntry("PostDownload", m_projectName, DevicesNames[id]);
            return result;
        }

        bool IDownload.PostTargetDownload(int id)
        {
            return true;
        }

        bool IDownload.PostDeviceDownload(int id)
        {
            if (!Loader.ContainsKey(id))
            {
                throw new ArgumentException("No initialisation was done for id: " + Convert.ToString(id, CultureInfo.InvariantCulture), "id");
            }
            // The Close entry is traced before the loader's post-download step.
            Tracer.AddLogEntry("Close", m_projectName, DevicesNames[id]);
            return Loader[id].PostDownload();
        }

        void IDownload.Dispose()
        {
            Dispose();
            // Only the download stage writes the trace results, and it does so after the loaders
            // are cleaned up.
            Tracer.WriteTraceResults();
        }

        #endregion IDownload

        #region IPostDownload
         void IPostDownload.Init(int id, ICommand command, Siemens.Automation.DomainServices.IMessagePathFactory messagePathFactory, Siemens.Automation.DomainServices.ILoadMessageHeadline loadMessageHeadline, Siemens.Automation.DomainServices.ILoadConnection loadConnection, Siemens.Automation.DomainServices.IDomainServiceProcessState domainServiceProcessState, Siemens.Automation.DomainServices.ILoadData loadData, Siemens.Automation.DomainServices.ILoadCommonData loadCommonData)
        {
            
        }

        bool IPostDownload.Check(int id)
        {
            // The post-download stage has no own work; Check and DoAction both always return true.
            return true;
        }

        bool IPostDownload.DoAction(int id)
        {
            return true;
        }

        void IPostDownload.Dispose()
        {
            Dispose();
        }
        #endregion IPostDownload

        #region IDispose Members

        private void Dispose()
        {
            // Every loader is cleaned up before the maps are released. A null loader stored by a
            // failed check is skipped.
            if (m_Loader != null)
            {
                foreach (IHmiLoader h in m_Loader.Values)
                {
                    if (h != null)
                    {
                        h.CleanUp();
                    }
                }
                // The maps are cleared, then released; until a new check Init, every id-checked
                // call throws ArgumentException.
                m_Loader.Clear();
                m_Loader = null;
            }
            if (m_devicesNames != null)
            {
                m_devicesNames.Clear();
                m_devicesNames = null;
            }
        }
        #endregion
    }
}
