// Stand-in for the engineering host with an open HMI project (part 011): its working context and DLCs (core context, command processor, feedback, configuration, device folders, directory mapping, main thread synchronizer, view manager, the ES compiler broker), the HMI devices of the project with their property tables, and the installation folder of the HMI product.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.Hmi.Global.Common.Services;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.HwConfiguration.Hmi.Model;

namespace Siemens.Welrator.Hmi.Host
{
    /// <summary>
    /// An HMI device as the HMI object model hands it out (as IHmiDevice, IServiceProvider and IDeviceType): its settings and the
    /// Transfer_* table of its device type are kept by name; the type attributes (device mapping, versions) answer IConfigObjectTypeInfo.
    /// </summary>
    public partial class HmiDeviceStandIn : HmiObject
    {
        public readonly Dictionary<string, string> TypeAttributes = new Dictionary<string, string>();

        public HmiDeviceStandIn(ICoreObject coreObject, string name)
        {
            this["CoreObject"] = coreObject;
            this["Target"] = coreObject;
            this["HmiStationName"] = name;
            this["FullName"] = name;
            HmiDevice = StandInProxy.Create<IHmiDevice>(this, typeof(IServiceProvider), typeof(IDeviceType), typeof(Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base.DeltaOnlineLoad.IHmiDeviceCommon));
            Device = HmiDevice;
        }

        /// <summary>The device as the object model hands it out.</summary>
        public IHmiDevice HmiDevice { get; private set; }

        public ICoreObject CoreObject { get { return Get<ICoreObject>("CoreObject"); } }
        public ICoreObject Target { get { return CoreObject; } }
        public IContext Context { get { return Get<IContext>("Context"); } }
        public string HmiStationName { get { return Get<string>("HmiStationName"); } }
        public string FullName { get { return Get<string>("FullName"); } }
        public string DisplayNameLocalized { get { return HmiStationName; } }
        public string RuntimeCompilerFamily { get { return Get<string>("RuntimeCompilerFamily"); } }
        public string DeviceApplicationType { get { return Get<string>("DeviceApplicationType"); } }
        public object DeviceTypeInternal { get { return this["DeviceTypeInternal"] ?? this; } }
        public TransferModeEnum TransferMode { get { return Get<TransferModeEnum>("TransferMode"); } set { this["TransferMode"] = value; } }
        public SerialBaudRateEnum SerialBaudRate { get { return Get<SerialBaudRateEnum>("SerialBaudRate"); } set { this["SerialBaudRate"] = value; } }
        public DeltaTransferModeEnum DeltaTransfer { get { return Get<DeltaTransferModeEnum>("DeltaTransfer"); } }
        public string ComputerNameOrIP { get { return Get<string>("ComputerNameOrIP"); } set { this["ComputerNameOrIP"] = value; } }
        public string MPIAddress { get { return Get<string>("MPIAddress"); } set { this["MPIAddress"] = value; } }
        public string SerialPort { get { return Get<string>("SerialPort"); } set { this["SerialPort"] = value; } }
        public string HttpAddress { get { return Get<string>("HttpAddress"); } set { this["HttpAddress"] = value; } }
        public string HttpUserName { get { return Get<string>("HttpUserName"); } set { this["HttpUserName"] = value; } }
        public bool HttpUseSSL { get { return Get<bool>("HttpUseSSL"); } set { this["HttpUseSSL"] = value; } }
        public string FileTargetDir { get { return Get<string>("FileTargetDir"); } set { this["FileTargetDir"] = value; } }
        public bool UseDeviceAddress { get { return Get<bool>("UseDeviceAddress"); } set { this["UseDeviceAddress"] = value; } }
        public bool MPIRouting { get { return Get<bool>("MPIRouting"); } set { this["MPIRouting"] = value; } }
        public string MPIRouter { get { return Get<string>("MPIRouter"); } set { this["MPIRouter"] = value; } }
        public string PathToTargetOS { get { return Get<string>("PathToTargetOS"); } set { this["PathToTargetOS"] = value; } }
        public bool DataLogFast { get { return Get<bool>("DataLogFast"); } set { this["DataLogFast"] = value; } }
        public bool DataLogSlow { get { return Get<bool>("DataLogSlow"); } set { this["DataLogSlow"] = value; } }
        public bool AlarmEvents { get { return Get<bool>("AlarmEvents"); } set { this["AlarmEvents"] = value; } }
        public bool BackTransfer { get { return Get<bool>("BackTransfer"); } }
        public bool FullTransfer { get { return Get<bool>("FullTransfer"); } }
        public long DeviceIpAddress { get { return Get<long>("DeviceIpAddress"); } }
        public int DeviceSubnetMask { get { return Get<int>("DeviceSubnetMask"); } }
        public bool IsWinACMPInstalled { get { return Get<bool>("IsWinACMPInstalled"); } }
        public object RuntimeSettings { get { return StandInProxy.Create<Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiIL.ISecureTransferSupport>(new RuntimeSettingsOf(this)); } }

        /// <summary>The runtime the device's application is made for.</summary>
        public object GetRuntime() { return this["Runtime"]; }

        /// <summary>A value of the device type's table (Transfer_* keys).</summary>
        public object GetDeviceTypeInfo(string key, object deviceTypeInternal) { return this[key]; }

        public IDeviceTypeInfo GetDeviceTypeInfo() { return StandInProxy.Create<IDeviceTypeInfo>(new DeviceTypeInfoOf(this)); }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(Siemens.Welrator.HwConfiguration.Basics.Meta.IConfigObjectTypeInfo))
            {
                return StandInProxy.Create<Siemens.Welrator.HwConfiguration.Basics.Meta.IConfigObjectTypeInfo>(new TypeInfoOf(this));
            }
            if (serviceType == typeof(Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Devices.IHmiApplicationAccess))
            {
                return StandInProxy.Create<Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Devices.IHmiApplicationAccess>(new ApplicationAccessOf(this));
            }
            if (serviceType == typeof(Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigObject))
            {
                return StandInProxy.Create<Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigObject>(new ConfigObjectOf(this));
            }
            return null;
        }

        public override string ToString() { return HmiStationName; }

        private sealed class TypeInfoOf
        {
            private readonly HmiDeviceStandIn m_Device;
            public TypeInfoOf(HmiDeviceStandIn device) { m_Device = device; }
            public bool GetTypeAttributeAsString(string name, out string value) { return m_Device.TypeAttributes.TryGetValue(name, out value); }
        }

        /// <summary>The hardware configuration object of the device: its parent object is of the device's configuration object type.</summary>
        private sealed class ConfigObjectOf
        {
            private readonly HmiDeviceStandIn m_Device;
            public ConfigObjectOf(HmiDeviceStandIn device) { m_Device = device; }
            public Siemens.Welrator.HwConfiguration.Basics.Basics.ILinkAccess LinkAccess { get { return StandInProxy.Create<Siemens.Welrator.HwConfiguration.Basics.Basics.ILinkAccess>(this); } }
            public Siemens.Welrator.HwConfiguration.Basics.Basics.IParentObject ParentObject { get { return StandInProxy.Create<Siemens.Welrator.HwConfiguration.Basics.Basics.IParentObject>(this); } }
            public Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigObjectType ConfigObjectType { get { return StandInProxy.Create<Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigObjectType>(this); } }
            public string Name { get { string v; return m_Device.TypeAttributes.TryGetValue("ConfigObjectType", out v) ? v : null; } }
        }

        private sealed class DeviceTypeInfoOf
        {
            private readonly HmiDeviceStandIn m_Device;
            public DeviceTypeInfoOf(HmiDeviceStandIn device) { m_Device = device; }
            private string Type(string key) { string v; return m_Device.TypeAttributes.TryGetValue(key, out v) ? v : string.Empty; }
            public string OfficalDeviceName { get { return Type("OfficalDeviceName"); } }
            public string OfficalVersion { get { return Type("OfficalVersion"); } }
            public string InternalName { get { return Type("InternalName"); } }
            public string InternalVersionString { get { return Type("InternalVersionString"); } }
            public string InternalVersionAndName { get { return InternalName + " " + InternalVersionString; } }
            /// <summary>The catalogue categories of the device type (their resource ids, separated by ';').</summary>
            public List<DeviceCategory> Categories
            {
                get { return Type("Categories").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(id => new DeviceCategory { OfficalCategoryName = new MultiLanguageString(id, (Type)null) }).ToList(); }
            }
        }

        /// <summary>The device's application as the hardware configuration keeps it: its type, full-transfer flag and network addresses.</summary>
        private sealed class ApplicationAccessOf
        {
            private readonly HmiDeviceStandIn m_Device;
            public ApplicationAccessOf(HmiDeviceStandIn device) { m_Device = device; }
            public Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Devices.IHmiSwApplicationAttributes HmiSwApplicationAttributes { get { return StandInProxy.Create<Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Devices.IHmiSwApplicationAttributes>(this); } }
            public Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Devices.IHmiNetworkAttributes HmiNetworkAttributes { get { return StandInProxy.Create<Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Devices.IHmiNetworkAttributes>(this); } }
            public string DeviceApplicationType { get { return m_Device.DeviceApplicationType; } }
            public bool FullTransfer { get { return m_Device.FullTransfer; } set { m_Device["FullTransfer"] = value; } }
            public long DeviceIpAddress { get { return m_Device.DeviceIpAddress; } }
            public long DeviceSecondIpAddress { get { return m_Device.Get<long>("DeviceSecondIpAddress"); } }
            public bool DeviceIpSuiteViaOtherPath { get { return m_Device.Get<bool>("DeviceIpSuiteViaOtherPath"); } set { m_Device["DeviceIpSuiteViaOtherPath"] = value; } }
            public bool DeviceSecondIpSuiteViaOtherPath { get { return m_Device.Get<bool>("DeviceSecondIpSuiteViaOtherPath"); } set { m_Device["DeviceSecondIpSuiteViaOtherPath"] = value; } }
            public string GetProjectId(ICoreObject target) { return m_Device.Context.AccessService<IDeviceTypeService>().GetProjectId(target); }
        }

        private sealed class RuntimeSettingsOf
        {
            private readonly HmiDeviceStandIn m_Device;
            public RuntimeSettingsOf(HmiDeviceStandIn device) { m_Device = device; }
            public bool SupportServiceRemoting { get { return m_Device.Get<bool>("SupportServiceRemoting"); } }
            public bool ActivateEncryptedTransfer { get { return m_Device.Get<bool>("ActivateEncryptedTransfer"); } }
        }
    }

    /// <summary>
    /// The host with one open HMI project: the DLCs that 011 loads by name, the project's core objects (application data linked to its
    /// device data), the project folder (each device's compiled output in &lt;folder&gt;/&lt;device&gt;/Generates) and the product's
    /// installation folder (the file service's installation folder; the HMI data below data/hmi).
    /// </summary>
    public sealed partial class HmiProjectStandIn
    {
        public readonly WorkingContext WorkingContext;
        public readonly CommandProcessor CommandProcessor;
        public readonly StandInFeedbackService Feedback = new StandInFeedbackService();
        public readonly EsCompilerStandIn Compiler;
        public readonly CardReaderStandIn CardReader = new CardReaderStandIn();
        public readonly string ProjectFolder;
        public readonly string InstallFolder;
        private readonly StandInCoreContext m_CoreContext;

        public HmiProjectStandIn(string installFolder, string projectFolder)
        {
            InstallFolder = Path.GetFullPath(installFolder);
            ProjectFolder = Path.GetFullPath(projectFolder);
            Environment.SetEnvironmentVariable("P011_INSTALL_DIR", InstallFolder);
            AppPaths.Instance = StandInProxy.Create<IInstance>(new Installation(InstallFolder));
            Siemens.Automation.UI.Theming.ThemeManager.Instance = StandInProxy.Create<IInstance>(new Themes());

            WorkingContext = new WorkingContext(true, default(WorkingContextEnvironment), "Project");
            CommandProcessor = new CommandProcessor(WorkingContext);
            Compiler = new EsCompilerStandIn(this);
            IDlc coreContext = StandInCoreContext.CreateDlc();
            m_CoreContext = (StandInCoreContext)StandInProxy.TargetOf(coreContext);
            WorkingContext.RegisterDlc("Siemens.Automation.ObjectFrame.CoreContext", () => coreContext, DlcMode.Singleton, typeof(ICoreContext));
            WorkingContext.RegisterDlc("Siemens.Automation.CommonServices.CommandProcessor", () => CommandProcessor, DlcMode.Singleton, typeof(ICommandProcessor));
            WorkingContext.RegisterDlc("Siemens.Automation.CommonServices.FeedbackService", Feedback.AsDlc, DlcMode.Singleton, typeof(IFeedbackService));
            WorkingContext.RegisterDlc("Siemens.Welrator.Hmi.Es2rt.Frame.Broker.Es2rtBrokerDlc", () => Compiler, DlcMode.Singleton, typeof(IAsyncCompile));
            WorkingContext.RegisterDlc("Siemens.Welrator.Hmi.Es2rt.Frame.Broker.DeviceFolderPathsDlc", new DeviceFolders(this).Dlc<IDeviceFolderPaths>, DlcMode.Singleton, typeof(IDeviceFolderPaths));
            WorkingContext.RegisterDlc("Siemens.Welrator.Hmi.Es2rt.Frame.Broker.Es2rtBrokerInfoDlc", new BrokerInfo().Dlc<Siemens.Welrator.Hmi.Utah.Common.Services.IEs2rtBrokerInfoDlc>, DlcMode.Singleton, typeof(Siemens.Welrator.Hmi.Utah.Common.Services.IEs2rtBrokerInfoDlc));
            WorkingContext.RegisterDlc("Siemens.Automation.DomainServices.CardReaderService", CardReader.Dlc<Siemens.Automation.DomainServices.ICardReaderService>, DlcMode.Singleton, typeof(Siemens.Automation.DomainServices.ICardReaderService));
            WorkingContext.RegisterDlc("Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base.DeviceProxyMapping", new DeviceProxyMapping(this).Dlc<Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base.IDeviceProxyMapping>, DlcMode.Singleton, typeof(Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base.IDeviceProxyMapping));
            WorkingContext.RegisterDlc("Siemens.Welrator.Hmi.Utah.Framework.ConfigurationService", new Configuration().Dlc<IConfiguration>, DlcMode.Singleton, typeof(IConfiguration));
            WorkingContext.RegisterDlc("Siemens.Automation.DomainServices.DirectoryMappingService", new CardReaderStandIn.DirectoryMapping(CardReader).Dlc<Siemens.Automation.DomainServices.Interfaces.IDirectoryMappingService>, DlcMode.Singleton, typeof(Siemens.Automation.DomainServices.Interfaces.IDirectoryMappingService));
            WorkingContext.RegisterDlc("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer", new ThreadSynchronizerStandIn().AsDlc, DlcMode.Singleton, typeof(System.ComponentModel.ISynchronizeInvoke));
            WorkingContext.RegisterDlc("Siemens.Automation.FrameApplication.ViewManager", new ViewManagerStandIn().Dlc<Siemens.Automation.FrameApplication.IViewManager>, DlcMode.Singleton, typeof(Siemens.Automation.FrameApplication.IViewManager));
            RegisterProjectServices();
            WorkingContext.Load("Siemens.Automation.ObjectFrame.CoreContext");
            CommandProcessor.AddTarget(StandInProxy.Create<ICommandTarget>(Compiler));
            CommandProcessor.AddTarget(StandInProxy.Create<ICommandTarget>(new LoadCommands(this)));
        }

        public readonly List<HmiDeviceStandIn> Devices = new List<HmiDeviceStandIn>();

        /// <summary>The hardware catalogue's runtime load description (RLD) file of each configuration object type that has one.</summary>
        public readonly Dictionary<string, string> RldFiles = new Dictionary<string, string>();

        /// <summary>The host's load service of the project.</summary>
        public LoadServiceStandIn LoadService { get; set; }

        /// <summary>Adds an HMI device: its application data object linked to its device data object, which holds the device as business logic.</summary>
        public HmiDeviceStandIn AddDevice(string name)
        {
            ICoreObject deviceData = m_CoreContext.CreateObjectOfType("Siemens.Welrator.Hmi.Utah.Device.HmiDeviceData", null);
            deviceData.SetName(name);
            ICoreObject applicationData = m_CoreContext.CreateObjectOfType("Siemens.Welrator.HwConfiguration.Hmi.Model.HmiApplicationData", deviceData);
            applicationData.SetName(name);
            ((StandInCoreObject)StandInProxy.TargetOf(applicationData)).AddLink("Siemens.Welrator.HwConfiguration.Hmi.Model.HmiApplicationData.HmiDevice", deviceData);
            var device = new HmiDeviceStandIn(deviceData, name);
            device["ApplicationData"] = applicationData;
            device["Context"] = StandInProxy.Create<IContext>(new DeviceContext(WorkingContext));
            device.AnswerApplicationAttributes(applicationData);
            ICoreObject station = m_CoreContext.CreateObjectOfType("Siemens.Automation.DomainModel.DeviceData", null);
            station.SetName(name);
            station.GetAttributeSet(typeof(ICoreAttributes), true);
            ((StandInCoreObject)StandInProxy.TargetOf(applicationData)).AddLink(Siemens.Automation.DomainModel.BaseDeviceItemData.LogicalContainer, station);
            ((StandInCoreObject)StandInProxy.TargetOf(deviceData)).AddLink("Siemens.Welrator.Hmi.Utah.Device.HmiDeviceData.HmiApplication", applicationData);
            deviceData.SetBusinessLogic(1, device.HmiDevice);
            Devices.Add(device);
            return device;
        }

        /// <summary>A card reader slot of the host with the card whose content is the folder (the card's drive).</summary>
        public ICoreObject AddCardReaderSlot(string cardFolder)
        {
            ICoreObject slot = m_CoreContext.CreateObjectOfType("Siemens.Automation.DomainModel.CardReaderSlotData", null);
            slot.SetName("Card reader slot " + Path.GetFileName(cardFolder));
            CardReader.Add(slot, cardFolder);
            return slot;
        }

        /// <summary>Loads a DLC of a plug-in by its class name (as the DLC manager does) and registers it, and as command target when it is one.</summary>
        public T Load<T>(string className) where T : class
        {
            Type type = Type.GetType(className, true);
            IDlc dlc = (IDlc)Activator.CreateInstance(type, true);
            WorkingContext.RegisterDlc(type.FullName, () => dlc, DlcMode.Singleton, type.GetInterfaces());
            WorkingContext.Load(type.FullName);
            if (dlc is ICommandTarget)
            {
                CommandProcessor.AddTarget((ICommandTarget)dlc);
            }
            return dlc as T;
        }

        /// <summary>The folder of a device's compiled output.</summary>
        public string DeviceFolder(ICoreObject device)
        {
            return Path.Combine(ProjectFolder, device.GetName());
        }

        /// <summary>The load commands the host's load service executes.</summary>
        private sealed class LoadCommands
        {
            private readonly HmiProjectStandIn m_Project;
            public LoadCommands(HmiProjectStandIn project) { m_Project = project; }
            public bool IsResponsible(ICommand command) { return command.CommandID == "Application.Download" && m_Project.LoadService != null; }
            public CommandResult Execute(ICommand command) { return m_Project.LoadService.Execute(command); }
        }

        /// <summary>The host's theme manager: its theme is the standard one.</summary>
        private sealed class Themes
        {
            public GetThemeResult GetTheme() { return new GetThemeResult { Color = Siemens.Automation.UI.Controls.StandardTheme.Theme.Color }; }
        }

        private sealed class Installation
        {
            private readonly string m_Folder;
            public Installation(string folder) { m_Folder = folder; }
            public string GetSubdirectory(string name) { return name == "HmiDataPath" ? Path.Combine(m_Folder, "data", "hmi") : m_Folder; }
        }

        private sealed class DeviceFolders : HostService
        {
            private readonly HmiProjectStandIn m_Project;
            public DeviceFolders(HmiProjectStandIn project) { m_Project = project; }
            public string GetIntermediateHmiDeviceFolder(object coreObject) { return m_Project.DeviceFolder((ICoreObject)coreObject); }
        }

        private sealed class DeviceProxyMapping : HostService
        {
            private readonly HmiProjectStandIn m_Project;
            public DeviceProxyMapping(HmiProjectStandIn project) { m_Project = project; }
            public string GetRldFilenameByCot(object name) { string file; return name != null && m_Project.RldFiles.TryGetValue(name.ToString(), out file) ? file : null; }
        }

        private sealed class Configuration : HostService
        {
            public string Edition { get { return "Siemens.Welrator.Hmi.Advanced"; } }
            public string Version { get { return "1.0"; } }
        }

        private sealed class DeviceContext
        {
            public DeviceContext(IWorkingContext workingContext) { PeWorkingContext = workingContext; }
            public IWorkingContext PeWorkingContext { get; private set; }
            public IDeviceTypeService AccessService<T>() { return StandInProxy.Create<IDeviceTypeService>(this); }
            public object LoadDlc(string id) { return PeWorkingContext.DlcManager.Load(id); }

            /// <summary>The host's error service: each error goes to the feedback service as a message box.</summary>
            public IErrorService ErrorService { get { return StandInProxy.Create<IErrorService>(this); } }
            public void AddMessage(object sender, int code, Siemens.Welrator.Hmi.Utah.Common.MessageOutputLevels level, MultiLanguageString text)
            {
                ((IFeedbackService)PeWorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService")).DefaultContext.Log("HmiErrorService", text.ResourceId, DisplayStrategy.OnlyMessageBox);
            }
            public string GetProjectId(ICoreObject deviceTarget) { return "Project"; }
        }

        /// <summary>The ES broker's record of the last download of each device (kept in the device's table as LastDownload).</summary>
        private sealed class BrokerInfo : HostService
        {
            public void UpdateLastDownloadInfo(ICoreObject target, DateTime utcNow)
            {
                var device = HmiObjectConstantsOf(target);
                if (device != null) device["LastDownload"] = utcNow;
            }

            private static IPropertyAccess HmiObjectConstantsOf(ICoreObject target)
            {
                return Siemens.Welrator.Hmi.Utah.Device.Dlc.Common.HmiObjectConstants.GetHmiObjectFromObject(target, false) as IPropertyAccess;
            }
        }
    }

    /// <summary>A host service that the DLC manager loads: its DLC calls and the calls of the interface it serves go to its members.</summary>
    public abstract class HostService
    {
        public IDlc Dlc<TServes>() { return StandInProxy.Create<IDlc>(this, typeof(TServes)); }
        public bool Attach(IWorkingContext workingContext) { return true; }
        public void PostAttach() { }
        public void PreDetach() { }
        public void Detach() { }
        public IDlc Clone(IWorkingContext workingContext) { return null; }
        public PreDetachResults CanUnload { get { return PreDetachResults.Ok; } }
        public string ClassName { get { return GetType().FullName; } }
    }

    /// <summary>
    /// The ES compiler's broker (a sibling product part, not rebuilt): "Application.Compile" of an HMI application finds the device's
    /// compiled output in the project folder and reports the compile finished, OK when the output is there, else with an error.
    /// </summary>
    public sealed partial class EsCompilerStandIn : IDlc, IAsyncCompile, Siemens.Welrator.Hmi.Es2rt.Frame.DownloadSupport.IEs2rtDownloadService
    {
        private readonly HmiProjectStandIn m_Project;
        public EsCompilerStandIn(HmiProjectStandIn project) { m_Project = project; }

        public event EventHandler<BlCompileEventArgs> CompileFinished;

        public readonly List<string> Compiled = new List<string>();

        public bool IsResponsible(ICommand command) { return command.CommandID == "Application.Compile"; }

        public CommandResult Execute(ICommand command)
        {
            foreach (ICoreObject application in ((System.Collections.IEnumerable)command.CommandObjects).OfType<ICoreObject>())
            {
                ICoreObject device = application.GetLinkedObject("Siemens.Welrator.HwConfiguration.Hmi.Model.HmiApplicationData.HmiDevice", GetLinkedObjectsFlags.Targets) ?? application;
                string generates = Path.Combine(m_Project.DeviceFolder(device), "Generates");
                bool compiled = Directory.Exists(generates) && Directory.GetFiles(generates).Length > 0;
                Compiled.Add(device.GetName() + (compiled ? "" : " (no compiled output)"));
                CompileFinished?.Invoke(this, new BlCompileEventArgs { CompileReturnValue = compiled ? CompileReturnValue.OK : CompileReturnValue.Error });
            }
            return command.CommandResult;
        }

        public IWorkingContext WorkingContext { get; private set; }
        /// <summary>The ES runtime's transfer of a device's compiled output to its panel.</summary>
        public Siemens.Welrator.Hmi.Es2rt.Frame.DownloadSupport.IEs2rtDownloadProvider CreateDownloadProvider(IHmiDevice device)
        {
            return StandInProxy.Create<Siemens.Welrator.Hmi.Es2rt.Frame.DownloadSupport.IEs2rtDownloadProvider>(new PanelTransfer(m_Project, device));
        }

        bool IDlc.Attach(IWorkingContext workingContext) { WorkingContext = workingContext; return true; }
        void IDlc.PostAttach() { }
        void IDlc.PreDetach() { }
        void IDlc.Detach() { }
        IDlc IDlc.Clone(IWorkingContext workingContext) { return null; }
        PreDetachResults IDlc.CanUnload { get { return PreDetachResults.Ok; } }
        string IDlc.ClassName { get { return "Siemens.Welrator.Hmi.Es2rt.Frame.Broker.Es2rtBrokerDlc"; } }
    }
}
