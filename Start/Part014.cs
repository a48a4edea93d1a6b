extern alias lang;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.HwConfiguration.Online.Model;
using Siemens.Welrator.Lang.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus.RidService;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView;
using Siemens.Welrator.PlcLanguages.Online.RidService;

namespace Start
{
    /// <summary>014: block compare and online status. The start does the host's side: it hands 014 the feature set of a
    /// controller (its engineering language level and whether its hardware OBs use standard runtime ids).</summary>
    public static class Part014
    {
        /// <summary>The language feature set the host reads from a controller's target info.</summary>
        public sealed class ControllerFeatureSet : IInternalFeatureSet
        {
            private readonly Version m_LanguageLevel;
            private readonly bool m_HardwareOBsUseStandardRid;

            public ControllerFeatureSet(Version languageLevel, bool hardwareOBsUseStandardRid)
            {
                m_LanguageLevel = languageLevel;
                m_HardwareOBsUseStandardRid = hardwareOBsUseStandardRid;
            }

            public Version GetESLanguageLevel(params object[] args) { return m_LanguageLevel; }
            public bool HardwareOBsUseStandardRid(params object[] args) { return m_HardwareOBsUseStandardRid; }
            public dynamic GetSupportedCompileUnitLanguages(params object[] args) { return new string[0]; }
        }

        /// <summary>What the hardware catalogue tells of a PLC's features beyond the language: whether it holds tag tables online.</summary>
        public sealed class ExternalFeatureSet : IExternalFeatureSet
        {
            public bool IsOnlineTagTableSupported { get; set; }
            public Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView.Features SupportedFeatures { get; set; }
        }

        /// <summary>
        /// The host reads a PLC's target info from its hardware configuration: its kind (classic or not) and feature sets (language
        /// level 16.0 with standard runtime ids; tag tables online, units and namespaces on a PLC that is not classic). It is the PLC
        /// info its blocks report.
        /// </summary>
        internal static StandInTargetInfoContainer ReadTargetInfo(ICoreObject plc, StandInTargetInfoCache targetInfo, bool classic = false)
        {
            var info = (StandInTargetInfoContainer)targetInfo.GetTargetInfoContainer(plc);
            info.IsClassicPLC = classic;
            info.FeatureSetProvider = new FeatureSetProvider(new ControllerFeatureSet(new Version(16, 0), true), new ExternalFeatureSet { IsOnlineTagTableSupported = !classic,
                SupportedFeatures = classic ? Features.None : Features.TagTableRuntime | Features.UnitSupport | Features.Namespace });
            ((StandInCoreObject)StandInProxy.TargetOf(plc)).TargetInfo = info;
            return info;
        }

        /// <summary>A new controller target (PLC or PLC device) of a project made by NewProject (below a station, if given), with the target info the host reads for it.</summary>
        internal static ICoreObject NewPlc(ICoreContext coreContext, Siemens.Automation.ObjectFrame.Meta.TypeId type, ICoreObject station = null)
        {
            ICoreObject plc = GeneratedCodeHelper.CreateInstance(coreContext, type, station);
            ReadTargetInfo(plc, (StandInTargetInfoCache)plc.GetWorkingContext().GetCommonService<ITargetInfoCache>());
            return plc;
        }

        /// <summary>A project with one PLC that uses the given cultures (the first is the project language).</summary>
        public static ICoreObject Project(params string[] cultures)
        {
            ICoreContext context = StandInCoreContext.Create();
            foreach (var culture in cultures)
                ((StandInCoreContext)StandInProxy.TargetOf(context)).GetCultureManager().AddUsedCulture(CultureInfo.GetCultureInfo(culture));
            return GeneratedCodeHelper.CreateInstance(context, S7ControllerTargetData.TypeId);
        }

        /// <summary>
        /// The explanation 014 gives for the compare state of a PLC's objects: the project (compatibility) version of the offline
        /// PLC against the one the PLC device was loaded with (none: the PLC is not online).
        /// </summary>
        public static CompareStateExplanation StateExplanation(string offlineVersion, string onlineVersion)
        {
            var workingContext = new WorkingContext(true, WorkingContextEnvironment.Tia, "Project");
            IDlc coreContext = StandInCoreContext.CreateDlc();
            coreContext.Attach(workingContext);
            var targetInfo = new StandInTargetInfoCache();
            var onlineService = new StandInSplOnlineService();
            workingContext.AddCommonService<ITargetInfoCache>(targetInfo);
            workingContext.AddCommonService<ISplOnlineService>(onlineService);

            ICoreObject plc = GeneratedCodeHelper.CreateInstance((ICoreContext)coreContext, S7ControllerTargetData.TypeId);
            ((StandInTargetInfoContainer)targetInfo.GetTargetInfoContainer(plc)).SetCompatibilityVersion(Version.Parse(offlineVersion));
            if (onlineVersion != null)
            {
                ICoreObject device = GeneratedCodeHelper.CreateInstance((ICoreContext)coreContext, S7ControllerOnlineTargetData.TypeId);
                ((StandInTargetInfoContainer)targetInfo.GetTargetInfoContainer(device)).SetCompatibilityVersion(Version.Parse(onlineVersion));
                onlineService.Pair(plc, device);
            }
            return new OnlineOfflineCompareStateExplanationProvider(plc).GetStateExplanation();
        }

        /// <summary>A project with the services 014 uses (online service, target infos, compare manager) and the model types declared.</summary>
        internal static WorkingContext NewProject(out ICoreContext coreContext, out StandInSplOnlineService onlineService, out StandInTargetInfoCache targetInfo,
            WorkingContextEnvironment environment = WorkingContextEnvironment.Offline)
        {
            var workingContext = new WorkingContext(true, environment, "Project");
            IDlc coreContextDlc = StandInCoreContext.CreateDlc();
            coreContextDlc.Attach(workingContext);
            coreContext = (ICoreContext)coreContextDlc;
            ((StandInCoreContext)StandInProxy.TargetOf(coreContext)).GetCultureManager().AddUsedCulture(CultureInfo.GetCultureInfo("en-US"));
            ICorePersistence store = StandInProjectStore.Create(coreContext, workingContext);
            workingContext.AddCommonService<ICorePersistence>(store);
            // The context's store, as the host hands it to the context, serves its notification service.
            ((StandInCoreContext)StandInProxy.TargetOf(coreContext)).Persistence = StandInProxy.Create<ICorePersistence>(StandInProxy.TargetOf(store), typeof(IDlc), typeof(IServiceProvider));
            workingContext.RegisterDlc("Siemens.Automation.ObjectFrame.CoreContext", () => coreContextDlc, DlcMode.Singleton, typeof(ICoreContext));
            onlineService = new StandInSplOnlineService();
            workingContext.AddCommonService<ISplOnlineService>(onlineService);
            var service = onlineService;
            workingContext.RegisterDlc("Siemens.Welrator.Lang.Online.Adapters.OfferedServices.SplOnlineServiceProvider", () => service, DlcMode.Singleton);
            workingContext.RegisterDlc("Siemens.Welrator.Lang.Online.Adapters.OfferedServices.SplOnlineStateChangedProvider", () => service, DlcMode.Singleton);
            workingContext.RegisterDlc("Siemens.Welrator.Lang.Online.Notifications.INotificationService", () => new Siemens.Welrator.Lang.Online.Notifications.StandInOnlineNotificationRegistry(), DlcMode.Singleton);
            workingContext.RegisterDlc("PlcLanguages.BlockLogic.OnlineBlockService", () => new Siemens.Welrator.Lang.ProgUnit.DOLInternal.StandInOnlineBlockService(), DlcMode.Singleton);
            workingContext.RegisterDlc("Siemens.Welrator.Lang.Compare.DOL.SplCompareExtensionHookFactory", () => new Siemens.Welrator.Lang.Compare.DOL.SplCompareExtensionHookFactory(),
                DlcMode.Singleton, typeof(Siemens.Welrator.Lang.Compare.DOL.ISplCompareExtensionHookFactory));
            workingContext.RegisterDlc("Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.IECPLCompareManager", () => new IECPLCompareManager(),
                DlcMode.Singleton, typeof(IIECPLCompareManager));

            targetInfo = new StandInTargetInfoCache();
            workingContext.AddCommonService<ITargetInfoCache>(targetInfo);
            StandInCoreAttributes.Register();
            Siemens.Welrator.Lang.Model.StandInModelTypes.Declare();
            StandInCoreObject.ControllerTargetTypeIds.Add(S7ControllerTargetData.TypeId.Value);
            StandInCoreObject.ControllerTargetTypeIds.Add(S7ControllerOnlineTargetData.TypeId.Value);

            return workingContext;
        }

        /// <summary>A project whose PLC holds one block and a PLC device (online, paired with it) holding its counterpart.</summary>
        internal static WorkingContext OnlineProject(string offlineText, string onlineText, string offlineVersion, string onlineVersion,
            out StandInCodeBlock offline, out StandInCodeBlock online, bool classic = false, WorkingContextEnvironment environment = WorkingContextEnvironment.Offline, bool inStation = false)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = NewProject(out coreContext, out onlineService, out targetInfo, environment);
            ICoreObject plc = NewPlc(coreContext, S7ControllerTargetData.TypeId, inStation ? GeneratedCodeHelper.CreateInstance(coreContext, Siemens.Welrator.HwConfiguration.Model.DeviceData.TypeId) : null);
            ICoreObject device = NewPlc(coreContext, S7ControllerOnlineTargetData.TypeId);
            ((StandInCoreObject)StandInProxy.TargetOf(device)).ReadFromDevice = true;
            ReadTargetInfo(plc, targetInfo, classic).SetCompatibilityVersion(Version.Parse(offlineVersion));
            ReadTargetInfo(device, targetInfo, classic).SetCompatibilityVersion(Version.Parse(onlineVersion));
            offline = StandInCodeBlock.FromText(offlineText, plc);
            online = StandInCodeBlock.FromText(onlineText, device, OnlineCodeBlockData.TypeId);
            online.Online = true;
            ((ICoreObject)online.CoreObject).GetCoreAttributes().Subtype = online.Blocktype.ToString();
            onlineService.Pair(plc, device);
            onlineService.Pair(offline.CoreObject, online.CoreObject);

            return workingContext;
        }

        /// <summary>
        /// Compares a block of the project with the block of the same name on the PLC device through 014's compare manager
        /// (loaded into the project's working context as the host does): the compare state and the result per compared property.
        /// </summary>
        public static List<string> CompareOnline(string offlineText, string onlineText, string offlineVersion = "16.0.0", string onlineVersion = "16.0.0", bool classic = false)
        {
            StandInCodeBlock offline, online;
            WorkingContext workingContext = OnlineProject(offlineText, onlineText, offlineVersion, onlineVersion, out offline, out online, classic);
            var manager = workingContext.LoadDlc<IIECPLCompareManager>("Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.IECPLCompareManager");
            IIECPLCompareResult result = manager.Compare(offline.CoreObject, online.CoreObject);
            var lines = new List<string> { "scenario: " + result.Scenario, "state: " + FirstName(result.OnlineCompareState) };
            foreach (var property in result.Results)
                lines.Add(property.Key + ": " + (property.Value ? "equal" : "different"));
            return lines;
        }

        /// <summary>
        /// What the compare manager allows for a project block online with its counterpart on the PLC device, after the compare of
        /// going online stored its result on the device's block (and again once the project block is changed): monitoring and a
        /// snapshot of its values; then the shortened and the batch compare of the PLC's pair.
        /// </summary>
        public static List<string> Monitoring(string offlineText, string onlineText)
        {
            StandInCodeBlock offline, online;
            WorkingContext workingContext = OnlineProject(offlineText, onlineText, "16.0.0", "16.0.0", out offline, out online);
            AttachStatusAndCompare(workingContext, offline, online);
            var manager = (IECPLCompareManager)workingContext.LoadDlc<IIECPLCompareManager>("Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.IECPLCompareManager");
            ICoreObject block = offline.CoreObject;
            var lines = new List<string> { "monitoring allowed: " + manager.IsMonitoringAllowed(block), "snapshot allowed: " + manager.IsSnapshotAllowed(block) };
            offline.CurrentChangeState = Siemens.Welrator.Lang.BlockHandling.DOLExternal.ChangeState.Created;
            lines.Add("changed in the project: monitoring allowed: " + manager.IsMonitoringAllowed(block) + ", snapshot allowed: " + manager.IsSnapshotAllowed(block));
            lines.Add("shortened compare: " + FirstName(manager.ShortenedCompare(block, online.CoreObject).OnlineCompareState));
            var pairs = new List<Tuple<ICoreObject, ICoreObject>> { Tuple.Create(block, (ICoreObject)online.CoreObject) };
            lines.Add("batch compare: " + string.Join(", ", manager.Compare((ICoreObject)online.ControllerTarget, (ICoreObject)offline.ControllerTarget, pairs).Select(r => FirstName(r.OnlineCompareState))));
            return lines;
        }

        /// <summary>
        /// The online/offline status of the block on the PLC device and of the block in the project, as the status business logic
        /// 014's factory DLC makes for each shows it in the trees: compare state, its explanation by project versions, validity.
        /// </summary>
        public static List<string> OnlineStatus(string offlineText, string onlineText, string offlineVersion = "16.0.0", string onlineVersion = "16.0.0")
        {
            StandInCodeBlock offline, online;
            WorkingContext workingContext = OnlineProject(offlineText, onlineText, offlineVersion, onlineVersion, out offline, out online, false, WorkingContextEnvironment.Tia);
            var statuses = AttachStatusAndCompare(workingContext, offline, online);
            var lines = statuses.Select(status => status.Key + ": state " + FirstName(status.Value.CompareState) + ", explanation " + status.Value.StatusDetails.StateExplanation
                + ", valid " + status.Value.StateValid).ToList();
            // The project tree reads the compare result of the project block through the generic property adapter provider.
            var adapters = new PropertyAdapterProvider();
            ((IDlc)adapters).Attach(workingContext);
            var result = (IIECPLCompareResult)adapters.GetPropertyAdapter("IECPLCompareResult", (ICoreObject)offline.CoreObject).PropertyValue;
            lines.Add("project IECPLCompareResult: " + (result == null ? "none" : FirstName(result.OnlineCompareState)));
            // The project tree's status icon of the project block (the project opened in the engineering), from its property container
            // (the status business logic's adapter).
            var icon = ((Siemens.Automation.Basics.DataBinding.IPropertyContainer)((IServiceProvider)offline.CoreObject).GetService(typeof(Siemens.Automation.Basics.DataBinding.IPropertyContainer)))["StatusIcon"];
            lines.Add("project status icon: " + (icon == null ? "none" : !icon.Enable ? "disabled" : FirstName(((PropertyAdapterStatusIcon.StatusIconState)icon.PropertyValue).MainState)));
            return lines;
        }

        /// <summary>
        /// The host's side of going online: the status business logic (made by 014's factory DLC) on both blocks, then the
        /// compare when reading the PLC data finished (its result goes to the block on the device).
        /// </summary>
        internal static List<KeyValuePair<string, IOfflineOnlineStatus>> AttachStatusAndCompare(WorkingContext workingContext, StandInCodeBlock offline, StandInCodeBlock online)
        {
            return AttachStatusAndCompare(workingContext, (ICoreObject)offline.CoreObject, (ICoreObject)online.CoreObject);
        }

        /// <summary>The host's side of going online for a project object and its counterpart on the PLC device (see above).</summary>
        internal static List<KeyValuePair<string, IOfflineOnlineStatus>> AttachStatusAndCompare(WorkingContext workingContext, ICoreObject offline, ICoreObject online)
        {
            const string factoryName = "Welrator.PlcLanguages.OnlineOfflineStatusBLFactory";
            workingContext.RegisterDlc(factoryName, () => (IDlc)Activator.CreateInstance(typeof(OfflineOnlineStatusBusinessLogicFactory), true),
                DlcMode.Singleton, typeof(Siemens.Automation.ObjectFrame.BusinessLogic.IBusinessLogicObjectFactory), typeof(IOfflineOnlineStatusAccessor));
            var factory = (Siemens.Automation.ObjectFrame.BusinessLogic.IBusinessLogicObjectFactory)workingContext.Load(factoryName);
            var statuses = new List<KeyValuePair<string, IOfflineOnlineStatus>>();
            foreach (ICoreObject coreObject in new[] { online, offline })
            {
                var logic = factory.CreateBusinessLogicObject(coreObject, 2);
                ((StandInCoreObject)StandInProxy.TargetOf(coreObject)).SetBusinessLogic(2, logic);
                statuses.Add(new KeyValuePair<string, IOfflineOnlineStatus>(coreObject == online ? "PLC device" : "project",
                    (IOfflineOnlineStatus)((IServiceProvider)logic).GetService(typeof(IOfflineOnlineStatus))));
            }
            // Reading the PLC data finished: the objects are compared, the result goes to the online object.
            workingContext.LoadDlc<IIECPLCompareManager>("Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.IECPLCompareManager").Compare(offline, online);
            return statuses;
        }

        /// <summary>
        /// The compare state of a software unit of the project's PLC online with its counterpart on the PLC device (unit files as for
        /// p014-unitcompare), as the project tree shows it through the generic property adapter provider: the unit's property
        /// container (its property extender and its status business logic). Without unit support the PLC shows none.
        /// </summary>
        public static string UnitState(string unitText, string deviceUnitText, bool unitsSupported = true)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = NewProject(out coreContext, out onlineService, out targetInfo);
            ICoreObject plc = NewPlc(coreContext, S7ControllerTargetData.TypeId), device = NewPlc(coreContext, S7ControllerOnlineTargetData.TypeId);
            ((StandInCoreObject)StandInProxy.TargetOf(device)).ReadFromDevice = true;
            ReadTargetInfo(plc, targetInfo).SetCompatibilityVersion(new Version(16, 0, 0));
            ReadTargetInfo(device, targetInfo).SetCompatibilityVersion(new Version(16, 0, 0));
            onlineService.Pair(plc, device);
            var units = new List<ICoreObject>();
            foreach (ICoreObject target in new[] { plc, device })
            {
                ICoreObject unit = unitsSupported ? StandInUnitManager.For(target).AddUnit(target == plc ? unitText : deviceUnitText, target == device).CoreObject
                    : StandInUnit.FromText(target == plc ? unitText : deviceUnitText, target, target == device).CoreObject;
                // The host gives a unit object the units' property extender.
                ((StandInCoreObject)StandInProxy.TargetOf(unit)).SetBusinessLogic(0, new Siemens.Welrator.Lang.ProgUnit.PropertyAdapter.UnitPropertyContainerExtender(unit));
                units.Add(unit);
            }
            onlineService.Pair(units[0], units[1]);
            AttachStatusAndCompare(workingContext, units[0], units[1]);
            var adapters = new PropertyAdapterProvider();
            ((IDlc)adapters).Attach(workingContext);
            return StateText((PropertyCompareStateInfo)adapters.GetPropertyAdapter("OnlineOwnCompareState", units[0]).PropertyValue);
        }

        /// <summary>
        /// The summary state of the program blocks folder of the PLC (holding the project block), as the project tree shows it
        /// through the generic property adapter provider.
        /// </summary>
        public static string FolderSummaryState(string offlineText, string onlineText)
        {
            StandInCodeBlock offline, online;
            WorkingContext workingContext = OnlineProject(offlineText, onlineText, "16.0.0", "16.0.0", out offline, out online);
            ICoreObject folder = AddProgramBlocksFolder(workingContext, offline, online);
            var adapters = new PropertyAdapterProvider();
            ((IDlc)adapters).Attach(workingContext);
            return StateText((PropertyCompareStateInfo)adapters.GetPropertyAdapter("OnlineOwnCompareState", folder).PropertyValue);
        }

        private static string StateText(PropertyCompareStateInfo state)
        {
            return "state " + FirstName(state.CompareState) + ", explanation " + state.StateExplanation + ", valid " + state.StateValid;
        }

        /// <summary>The PLC's program blocks folder holding the project block, both blocks online with their status and compare.</summary>
        private static ICoreObject AddProgramBlocksFolder(WorkingContext workingContext, StandInCodeBlock offline, StandInCodeBlock online)
        {
            ICoreObject plc = offline.ControllerTarget;
            ICoreObject folder = GeneratedCodeHelper.CreateInstance(plc.Context, Siemens.Automation.DomainModel.FolderData.TypeId, plc);
            folder.GetCoreAttributes().Subtype = "ProgramBlocksFolder";
            ((StandInCoreObject)StandInProxy.TargetOf(folder)).AddLink(Siemens.Automation.DomainModel.FolderData.AggregatedElements, offline.CoreObject);
            ((StandInCoreObject)StandInProxy.TargetOf(plc)).AddLink(Siemens.Automation.DomainModel.ControllerTargetData.Folders, folder);
            AttachStatusAndCompare(workingContext, offline, online);
            return folder;
        }

        /// <summary>
        /// The PLC tags folders of the project's PLC and of the PLC device with their retentive memory bytes; going online, the host
        /// compares them (014's compare manager) and keeps the state in the project folder's online data.
        /// </summary>
        private static ICoreObject AddTagsFolders(WorkingContext workingContext, ICoreObject plc, ICoreObject device, int projectRetentiveBytes, int deviceRetentiveBytes)
        {
            ICoreObject folder = StandInTagsFolder.Add(plc, projectRetentiveBytes).CoreObject, deviceFolder = StandInTagsFolder.Add(device, deviceRetentiveBytes).CoreObject;
            ((StandInSplOnlineService)workingContext.GetCommonService<ISplOnlineService>()).Pair(folder, deviceFolder);
            Siemens.Automation.DomainModel.StandInOnlineObjectData.Register();
            IIECPLCompareResult result = workingContext.LoadDlc<IIECPLCompareManager>("Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.IECPLCompareManager").Compare(folder, deviceFolder);
            folder.GetAttributeSet<Siemens.Automation.DomainModel.IOnlineObjectData>().CompareState = result.OnlineCompareState;
            return folder;
        }

        /// <summary>
        /// The summary state of the PLC tags folder of the project's PLC (with its retentive memory bytes) online with the PLC device
        /// (whose tags folder has the device's retentive memory bytes), as the project tree shows it through the generic property
        /// adapter provider.
        /// </summary>
        public static string TagsFolderSummaryState(int projectRetentiveBytes, int deviceRetentiveBytes)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = NewProject(out coreContext, out onlineService, out targetInfo);
            ICoreObject plc = NewPlc(coreContext, S7ControllerTargetData.TypeId), device = NewPlc(coreContext, S7ControllerOnlineTargetData.TypeId);
            ((StandInCoreObject)StandInProxy.TargetOf(device)).ReadFromDevice = true;
            onlineService.Pair(plc, device);
            ICoreObject folder = AddTagsFolders(workingContext, plc, device, projectRetentiveBytes, deviceRetentiveBytes);
            var adapters = new PropertyAdapterProvider();
            ((IDlc)adapters).Attach(workingContext);
            return StateText((PropertyCompareStateInfo)adapters.GetPropertyAdapter("OnlineOwnCompareState", folder).PropertyValue);
        }

        /// <summary>
        /// The online tree's software summary state of a station whose PLC is online with the PLC device, as 014's online tree summary
        /// state provider gives it: the PLC sums up its folders (the program blocks folder with the project block, the PLC tags folder
        /// with the retentive memory bytes given), each folder its own state. Optionally the chart engineering manages the PLC.
        /// </summary>
        public static List<string> OnlineTreeSummary(string offlineText, string onlineText, int projectRetentiveBytes, int deviceRetentiveBytes, bool chartManaged = false)
        {
            StandInCodeBlock offline, online;
            WorkingContext workingContext = OnlineProject(offlineText, onlineText, "16.0.0", "16.0.0", out offline, out online, inStation: true);
            ICoreObject plc = offline.ControllerTarget, station = plc.GetParent();
            ICoreObject folder = AddProgramBlocksFolder(workingContext, offline, online);
            AddTagsFolders(workingContext, plc, online.ControllerTarget, projectRetentiveBytes, deviceRetentiveBytes);
            workingContext.RegisterDlc("Siemens.Welrator.PlcLanguages.BlockLogic.PropertyAdapterProvider", () => new PropertyAdapterProvider(), DlcMode.Singleton,
                typeof(Siemens.Automation.Basics.DataBinding.IGenericPropertyAdapterProvider));
            var charts = new Siemens.Welrator.Lang.Online.RequiredServices.StandInCfcPlusFilter();
            if (chartManaged)
                charts.Manage(plc);
            workingContext.RegisterDlc("Siemens.Welrator.Lang.Online.RequiredServices.ICfcPlusFilter", () => charts, DlcMode.Singleton,
                typeof(Siemens.Automation.DomainServices.OnlineTreeService.ICfcPlusFilterExtended));
            workingContext.RegisterDlc("Siemens.Welrator.PlcLanguages.BlockLogic.Online.OnlineTreeSummaryStateProvider", () => new OnlineTreeSummaryStateProvider(), DlcMode.Singleton,
                typeof(Siemens.Automation.DomainServices.OnlineTreeService.ISummaryStateProvider));

            var provider = ((IWorkingContext)workingContext).DlcResolver.Get<Siemens.Automation.DomainServices.OnlineTreeService.ISummaryStateProvider>();
            const Siemens.Automation.DomainModel.SummaryStateType software = Siemens.Automation.DomainModel.SummaryStateType.Software;
            var lines = new List<string>();
            foreach (ICoreObject node in new[] { station, plc, folder })
            {
                var type = ((Siemens.Automation.Basics.Browsing.IBrowsable)node).GetBrowsableType();
                if (!provider.IsResponsible(software, type))
                {
                    lines.Add(type.TypeName + ": none");
                    continue;
                }
                // The online tree shows a node's state while it observes it.
                Siemens.Automation.DomainModel.ISummaryState state = provider.GetSummaryState(software, node);
                state.SummaryStateChanged += (sender, e) => { };
                Siemens.Automation.DomainModel.SummaryState summary = state.GetSummaryState();
                lines.Add(type.TypeName + ": " + summary.MainState + (summary.OverlayState == Siemens.Automation.DomainModel.OverlayState.Advice ? " (advice)" : ""));
            }
            return lines;
        }

        /// <summary>
        /// The blocks only the PLC device holds, as the online-only blocks extension service adds them below the PLC in the project
        /// tree: the device holds the counterpart of the project block and the further blocks given.
        /// </summary>
        public static List<string> OnlineOnlyBlocks(string offlineText, string onlineText, params string[] furtherDeviceBlocks)
        {
            StandInCodeBlock offline, online;
            WorkingContext workingContext = OnlineProject(offlineText, onlineText, "16.0.0", "16.0.0", out offline, out online);
            ICoreObject device = online.ControllerTarget;
            foreach (string text in furtherDeviceBlocks)
                StandInCodeBlock.FromText(text, device, OnlineCodeBlockData.TypeId).Online = true;
            var service = new OnlineOnlyBlocksExtensionService();
            ((IDlc)service).Attach(workingContext);
            var lines = new List<string>();
            foreach (ICoreObject block in service.GetChildren((ICoreObject)offline.ControllerTarget, new[] { OnlineOnlyBlocksExtensionService.OnlineOnlyBlocks }, null, null, default(Siemens.Automation.Basics.Browsing.BrowsableCollectionBehavior)))
                lines.Add(block.GetName());
            return lines;
        }

        /// <summary>
        /// The tag tables only the PLC device holds, as the online-only tag tables extension service adds them below the PLC tags
        /// folder in the project tree (files as for p014-tagtablecompare): the device holds the counterparts of the project's tables
        /// (by name) and its further tables.
        /// </summary>
        public static List<string> OnlineOnlyTagTables(string[] projectTables, string[] deviceTables)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = NewProject(out coreContext, out onlineService, out targetInfo);
            StandInCoreContext.DeclareType(Siemens.Automation.DomainModel.EAMTZTagTableData.TypeId, typeof(Siemens.Automation.DomainModel.EAMTZTagTableData));
            ICoreObject plc = NewPlc(coreContext, S7ControllerTargetData.TypeId), device = NewPlc(coreContext, S7ControllerOnlineTargetData.TypeId);
            ((StandInCoreObject)StandInProxy.TargetOf(device)).ReadFromDevice = true;
            onlineService.Pair(plc, device);
            ICoreObject folder = GeneratedCodeHelper.CreateInstance(coreContext, Siemens.Automation.DomainModel.FolderData.TypeId, plc);
            folder.GetCoreAttributes().Subtype = "ControllerTagsFolder";
            var onDevice = deviceTables.Select(text => StandInTagTable.FromText(text, device).CoreObject).ToList();
            foreach (string text in projectTables)
            {
                ICoreObject table = StandInTagTable.FromText(text, folder).CoreObject, counterpart = onDevice.FirstOrDefault(t => t.GetName() == table.GetName());
                if (counterpart != null)
                    onlineService.Pair(table, counterpart);
            }
            workingContext.RegisterDlc("PlcLanguages.BlockLogic.OnlineTagTableService", () => new OnlineTagTableService(), DlcMode.Singleton);
            var service = new OnlineOnlyTagTableExtensionService();
            return ((System.Collections.IEnumerable)service.GetChildren((Siemens.Automation.Basics.Browsing.IBrowsable)folder, new[] { "TagTableOnlineOnlyChildren" }, null, null,
                default(Siemens.Automation.Basics.Browsing.BrowsableCollectionBehavior))).Cast<object>().OfType<ICoreObject>().Select(table => table.GetName()).ToList();
        }

        /// <summary>
        /// The software units only the PLC device holds, as 014's online unit browsing extension (a DLC the host loads) adds them below
        /// the program units folder of the PLC in the project tree (unit files as for p014-unitcompare; units of one name are
        /// counterparts), each with the parent the tree shows for it.
        /// </summary>
        public static List<string> OnlineOnlyUnits(string[] projectUnits, string[] deviceUnits)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = NewProject(out coreContext, out onlineService, out targetInfo);
            ICoreObject plc = NewPlc(coreContext, S7ControllerTargetData.TypeId), device = NewPlc(coreContext, S7ControllerOnlineTargetData.TypeId);
            ((StandInCoreObject)StandInProxy.TargetOf(device)).ReadFromDevice = true;
            onlineService.Pair(plc, device);
            StandInUnitManager units = StandInUnitManager.For(plc), deviceUnitManager = StandInUnitManager.For(device);
            var onDevice = deviceUnits.Select(text => deviceUnitManager.AddUnit(text, true).CoreObject).ToList();
            foreach (string text in projectUnits)
            {
                ICoreObject unit = units.AddUnit(text).CoreObject, counterpart = onDevice.FirstOrDefault(u => u.GetName() == unit.GetName());
                if (counterpart != null)
                    onlineService.Pair(unit, counterpart);
            }
            Func<ICoreObject, ICoreObject> unitsFolder = target => ((IEnumerable<ICoreObject>)target.GetChildren()).First(child => child.GetCoreSubtype() == "ProgramUnitsFolder");
            onlineService.Pair(unitsFolder(plc), unitsFolder(device));
            workingContext.RegisterDlc("Siemens.Welrator.Lang.ProgUnit.Online.OnlineServices.OnlineUnitBrowsingExtensionDlc",
                () => new Siemens.Welrator.Lang.ProgUnit.Online.OnlineServices.OnlineUnitBrowsingExtensionDlc(), DlcMode.Singleton,
                typeof(Siemens.Automation.Basics.Browsing.IGenericBrowserBrowsingExtension));
            var extension = ((IWorkingContext)workingContext).DlcResolver.Get<Siemens.Automation.Basics.Browsing.IGenericBrowserBrowsingExtension>();
            var lines = new List<string>();
            foreach (ICoreObject unit in extension.GetChildren((Siemens.Automation.Basics.Browsing.IBrowsable)unitsFolder(plc), new[] { "OnlineOnlyUnits" }, null, null, default(Siemens.Automation.Basics.Browsing.BrowsableCollectionBehavior)))
            {
                var parents = extension.GetChildren((Siemens.Automation.Basics.Browsing.IBrowsable)unit, new[] { "OnlineOnlyParent" }, null, null, default(Siemens.Automation.Basics.Browsing.BrowsableCollectionBehavior));
                lines.Add(unit.GetName() + " (in " + string.Join(", ", ((System.Collections.IEnumerable)parents).Cast<ICoreObject>().Select(p => (p.IsOnlineObject() ? "device " : "project ") + p.GetName())) + ")");
            }
            return lines;
        }

        /// <summary>
        /// The documents only the PLC device holds in a software unit, as 014's online-only documents extension adds them below the
        /// unit's PLC data types folder in the project tree (document files as for p014-documentcompare; documents of one name are
        /// counterparts), each with the parent the tree shows for it.
        /// </summary>
        public static List<string> OnlineOnlyDocuments(string[] projectDocuments, string[] deviceDocuments)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = NewProject(out coreContext, out onlineService, out targetInfo);
            ICoreObject plc = NewPlc(coreContext, S7ControllerTargetData.TypeId), device = NewPlc(coreContext, S7ControllerOnlineTargetData.TypeId);
            ((StandInCoreObject)StandInProxy.TargetOf(device)).ReadFromDevice = true;
            onlineService.Pair(plc, device);
            ICoreObject unit = StandInUnitManager.For(plc).AddUnit("Conveyor").CoreObject, deviceUnit = StandInUnitManager.For(device).AddUnit("Conveyor", true).CoreObject;
            onlineService.Pair(unit, deviceUnit);
            ICoreObject folder = GeneratedCodeHelper.CreateInstance(coreContext, Siemens.Automation.DomainModel.FolderData.TypeId, unit);
            folder.GetCoreAttributes().Subtype = "ControllerDataTypeFolder";
            folder.SetName("PLC data types");
            var onDevice = deviceDocuments.Select(text => StandInDocument.FromText(text, deviceUnit, true).CoreObject).ToList();
            foreach (string text in projectDocuments)
            {
                ICoreObject document = StandInDocument.FromText(text, folder).CoreObject, counterpart = onDevice.FirstOrDefault(d => d.GetName() == document.GetName());
                if (counterpart != null)
                    onlineService.Pair(document, counterpart);
            }
            workingContext.RegisterDlc("Siemens.Welrator.Lang.Documents.DocumentService", () => new Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.StandInUnitDocumentService(), DlcMode.Singleton,
                typeof(Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.IUnitDocumentBrowsableResolver), typeof(Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.ISplDocumentHandleService));
            var service = new OnlineOnlyDocumentsExtensionService();
            var lines = new List<string>();
            foreach (Siemens.Automation.Basics.Browsing.IBrowsable document in service.GetChildren((Siemens.Automation.Basics.Browsing.IBrowsable)folder, new[] { "PLCDataTypesFolderToDocumentBrowsable" }, null, null, default(Siemens.Automation.Basics.Browsing.BrowsableCollectionBehavior)))
            {
                var parents = service.GetChildren(document, new[] { "DocumentBrowsableToParent" }, null, null, default(Siemens.Automation.Basics.Browsing.BrowsableCollectionBehavior));
                lines.Add(document + " (in " + string.Join(", ", ((System.Collections.IEnumerable)parents).Cast<ICoreObject>().Select(p => (p.IsOnlineObject() ? "device " : "project ") + p.GetName())) + ")");
            }
            return lines;
        }

        /// <summary>The first declared name of an enum value (the states have synonyms).</summary>
        internal static string FirstName(Enum value)
        {
            return Enum.GetNames(value.GetType()).First(name => Enum.Parse(value.GetType(), name).Equals(value));
        }

        /// <summary>Code-level diff of two blocks through 014's block comparer: equality, the network pairs and each pair's edit scripts.</summary>
        public static List<string> CodeDiff(string sourceText, string targetText, params string[] options)
        {
            ICoreObject plc = Project("en-US", "de-DE");
            IFeedbackContext feedback = new StandInFeedbackService().DefaultContext;
            var workingContext = new WorkingContext(true, WorkingContextEnvironment.Offline, "Project");
            workingContext.AddCommonService<Siemens.Welrator.PlcLanguages.Blocks.IParserUtilities>(new Siemens.Welrator.PlcLanguages.Blocks.StandInParserUtilities());
            var source = StandInCodeBlock.FromText(sourceText, plc);
            var target = StandInCodeBlock.FromText(targetText, plc);
            foreach (var block in new[] { source, target })
            {
                block.WorkingContext = workingContext;
                block.FeedbackContext = feedback;
                block.PLC = new StandInTargetInfoContainer { FeatureSetProvider = new FeatureSetProvider(new ControllerFeatureSet(new Version(15, 1), true)) };
            }
            IBlockComparer comparer = new S7CodeBlockComparer();
            NameObjectCollection comparison = null;
            if (options.Length > 0)
            {
                comparison = new NameObjectCollection();
                foreach (var option in options)
                    comparison.Add(option, true);
            }
            var lines = new List<string>();
            bool equal = comparer.CompareBlocks(new StandInElementFactory(source), new StandInElementFactory(target), comparison);
            lines.Add("equal: " + equal);
            foreach (INetworkPair pair in comparer.NetworkPairs)
            {
                lines.Add("network " + pair.SourceNetwork + " <-> " + pair.TargetNetwork);
                foreach (EditScript script in comparer.CompareNetworks(pair))
                    lines.Add("  " + script.Reason + " source " + (script.SourceObject ?? "-") + " target " + (script.TargetObject ?? "-")
                        + ": " + (script.Description == null ? "" : script.Description.Text));
            }
            return lines;
        }

        /// <summary>The runtime-id service 014 picks for a controller of this language level.</summary>
        public static IRidService RidService(string languageLevel, bool hardwareOBsUseStandardRid)
        {
            var provider = new FeatureSetProvider(new ControllerFeatureSet(Version.Parse(languageLevel), hardwareOBsUseStandardRid));
            return new RidServiceFactory().GetRidService(provider);
        }

        /// <summary>One embedded detailed view description (e.g. "Block"), as 014's parser reads it, and the criteria
        /// groups the detailed view provider offers over all six descriptions.</summary>
        public static List<string> DetailedView(string name)
        {
            string resource = "Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView.Descriptions." + name
                + (name.EndsWith(".xml") ? "" : "DetailedView.xml");
            var document = new XmlDocument();
            using (var stream = typeof(IDetailedViewConfigurationProvider).Assembly.GetManifestResourceStream(resource))
            {
                if (stream == null)
                    throw new ArgumentException("no detailed view description " + resource);
                document.Load(stream);
            }
            var lines = new List<string>();
            AddNode(DetailedViewXmlParser.Parse(new[] { document }).Single(), "", lines);
            IDetailedViewConfigurationProvider provider = new DetailedViewConfigurationProviderDlc();
            lines.Add("criteria: " + string.Join(", ", provider.AllAvailableFilters.Values.SelectMany(g => g.EqualityCriteria.Keys).Distinct()));
            return lines;
        }

        private static void AddNode(Node<IDetailedViewElement> node, string indent, List<string> lines)
        {
            var types = string.Join(";", node.Value.Filter.Types);
            if (node.Value is PropertyElement property)
                lines.Add(indent + "property " + property.Id + " -> " + property.PropertyId + (property.IsFingerprint ? " fingerprint" : "")
                    + (property.IsCompareRelevant ? "" : " not compare relevant"));
            else
                lines.Add(indent + "container " + node.Value.Id + " criterion " + ((ContainerElement)node.Value).Criterion
                    + (indent.Length == 0 && types.Length > 0 ? " types " + types : ""));
            foreach (var child in node.Children)
                AddNode(child, indent + "  ", lines);
        }

        /// <summary>
        /// The detailed property compare view of two blocks of the project's PLC, as 014's detailed view provider builds it
        /// for the compare editor: one row a property (left value, right value, compare status), grouped by criteria.
        /// </summary>
        public static List<string> DetailedCompare(string leftText, string rightText, params string[] criteria)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = NewProject(out coreContext, out onlineService, out targetInfo);
            ICoreObject plc = NewPlc(coreContext, S7ControllerTargetData.TypeId);
            ReadTargetInfo(plc, targetInfo);
            var left = StandInCodeBlock.FromText(leftText, plc);
            var right = StandInCodeBlock.FromText(rightText, plc);
            var provider = new DetailedViewConfigurationProviderDlc();
            ((IDlc)provider).Attach(workingContext);
            var lines = new List<string>();
            AddRows(((IDetailedViewConfigurationProvider)provider).CreateUINodes(left.CoreObject, right.CoreObject, criteria.Length == 0 ? null : criteria), "", lines);
            return lines;
        }

        private static void AddRows(Siemens.Automation.Basics.Browsing.BrowsableCollection rows, string indent, List<string> lines)
        {
            foreach (PropertyBrowsableInternal row in rows)
            {
                var status = row.StatusIconProperty == null ? "" : " [" + ((ImageResource)row.StatusIconProperty.PropertyValue)?.ResourceName + "]";
                if (row.Children != null)
                {
                    lines.Add(indent + row.Name + status);
                    AddRows(row.Children, indent + "  ", lines);
                }
                else
                    lines.Add(indent + row.Name + " " + ValueOf(row, true) + " | " + ValueOf(row, false) + status);
            }
        }

        /// <summary>
        /// Matching and equality of the blocks of two PLCs of the project (in their program blocks folders), as 014's PLC compare
        /// provider (the one the host picks for two PLCs) does them for the compare editor: for each block of the left PLC its
        /// counterpart on the right PLC (by name) and the compare result of the pair, then the right PLC's blocks without a left
        /// counterpart.
        /// </summary>
        public static List<string> MatchPlcs(string[] leftTexts, string[] rightTexts)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = NewProject(out coreContext, out onlineService, out targetInfo);
            workingContext.AddCommonService<Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.Integration.IFolderService>(
                new Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.Integration.StandInFolderService());
            workingContext.RegisterDlc("Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView.DetailedViewConfigurationProviderDlc",
                () => new DetailedViewConfigurationProviderDlc(), DlcMode.Singleton, typeof(IDetailedViewConfigurationProvider));
            StandInCoreContext.DeclareType(S7ControllerTargetData.TypeId, typeof(S7ControllerTargetData));
            var plcs = new List<ICoreObject>();
            var folders = new List<ICoreObject>();
            var leftBlocks = new List<StandInCodeBlock>();
            foreach (var texts in new[] { leftTexts, rightTexts })
            {
                ICoreObject plc = NewPlc(coreContext, S7ControllerTargetData.TypeId);
                ICoreObject folder = GeneratedCodeHelper.CreateInstance(coreContext, Siemens.Automation.DomainModel.FolderData.TypeId, plc);
                folder.GetCoreAttributes().Subtype = "ProgramBlocksFolder";
                foreach (string text in texts)
                {
                    var block = NewBlock(text, folder);
                    if (plcs.Count == 0)
                        leftBlocks.Add(block);
                }
                plcs.Add(plc);
                folders.Add(folder);
            }
            var provider = new PlcCompareProvider();
            var lines = new List<string>();
            foreach (var pair in Matches(workingContext, provider, plcs[0], plcs[1], leftBlocks, folders[0]))
                lines.Add(pair.Item1.StartsWith("only right: ", StringComparison.Ordinal) ? pair.Item1 : pair.Item1 + " -> " + (pair.Item2 == null ? "none" : pair.Item2.GetName() + ": " + pair.Item3));
            return lines;
        }

        /// <summary>A block below the parent as the host creates it: a data block as a data block object, any other as a code block object, its block class as subtype.</summary>
        private static StandInCodeBlock NewBlock(string text, ICoreObject parent)
        {
            var block = StandInCodeBlock.FromText(text, parent, text.StartsWith("DB ", StringComparison.Ordinal)
                ? lang::Siemens.Welrator.Lang.Model.Blocks.DataBlockData.TypeId : lang::Siemens.Welrator.Lang.Model.Blocks.CodeBlockData.TypeId);
            ((ICoreObject)block.CoreObject).GetCoreAttributes().Subtype = block.Blocktype.ToString();
            return block;
        }

        /// <summary>
        /// The compare editor's run of a compare provider (attached to the project's working context) on two roots: each left block's
        /// right counterpart (or none) with the equality of the pair, then the rights without a left counterpart in the left folder.
        /// </summary>
        private static List<Tuple<string, ICoreObject, CompareResults>> Matches(WorkingContext workingContext, IDlc provider, ICoreObject leftRoot, ICoreObject rightRoot,
            IEnumerable<StandInCodeBlock> leftBlocks, ICoreObject leftFolder)
        {
            provider.Attach(workingContext);
            provider.PostAttach();
            var matching = (IMatching)provider;
            var equality = (IEquality)provider;
            matching.Initialize((Siemens.Automation.Basics.Browsing.IBrowsable)leftRoot, (Siemens.Automation.Basics.Browsing.IBrowsable)rightRoot, "All", null);
            equality.Initialize((Siemens.Automation.Basics.Browsing.IBrowsable)leftRoot, (Siemens.Automation.Basics.Browsing.IBrowsable)rightRoot, "All", null);
            var pairs = new List<Tuple<string, ICoreObject, CompareResults>>();
            foreach (var block in leftBlocks)
            {
                var left = (Siemens.Automation.Basics.Browsing.IBrowsable)block.CoreObject;
                NameObjectIdPair match = matching.GetRightMatch(left);
                if (match.ObjectId == null)
                {
                    pairs.Add(Tuple.Create((string)block.Name, (ICoreObject)null, default(CompareResults)));
                    continue;
                }
                MultiLanguageString details;
                CompareResults result = equality.LeafEquals(left, match.ObjectId, out details);
                var browsable = matching.GetRightBrowsable(match.ObjectId);
                var right = browsable as ICoreObject ?? (ICoreObject)((IServiceProvider)browsable).GetService(typeof(ICoreObject));
                pairs.Add(Tuple.Create((string)block.Name, right, result));
            }
            foreach (NameObjectIdPair unmatched in matching.GetUnmatchedRights((Siemens.Automation.Basics.Browsing.IBrowsable)leftFolder))
                pairs.Add(Tuple.Create("only right: " + unmatched.Name, (ICoreObject)null, default(CompareResults)));
            return pairs;
        }

        /// <summary>
        /// Matching and equality of the blocks of a PLC with the master copies of a library, as 014's library compare provider does
        /// them for the compare editor (PLC left, library right): each block's library counterpart and the compare result of the
        /// pair, then the library's master copies without a block counterpart.
        /// </summary>
        public static List<string> MatchWithLibrary(string[] plcTexts, string[] libraryTexts)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = NewProject(out coreContext, out onlineService, out targetInfo);
            workingContext.AddCommonService<Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.Integration.IFolderService>(
                new Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.Integration.StandInFolderService());
            workingContext.RegisterDlc("Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView.DetailedViewConfigurationProviderDlc",
                () => new DetailedViewConfigurationProviderDlc(), DlcMode.Singleton, typeof(IDetailedViewConfigurationProvider));
            StandInCoreContext.DeclareType(S7ControllerTargetData.TypeId, typeof(S7ControllerTargetData));
            ICoreObject plc = NewPlc(coreContext, S7ControllerTargetData.TypeId);
            ICoreObject folder = GeneratedCodeHelper.CreateInstance(coreContext, Siemens.Automation.DomainModel.FolderData.TypeId, plc);
            folder.GetCoreAttributes().Subtype = "ProgramBlocksFolder";
            var blocks = plcTexts.Select(text => NewBlock(text, plc)).ToList();
            ICoreObject library = Siemens.Welrator.Lang.Model.OOP.StandInLibrary.Create(coreContext, "Project library");
            foreach (string text in libraryTexts)
                Siemens.Welrator.Lang.Model.OOP.StandInLibrary.AddMasterCopy(library, parent => NewBlock(text, parent).CoreObject);

            var lines = new List<string>();
            foreach (var pair in Matches(workingContext, new LibraryCompareProvider(), plc, library, blocks, folder))
            {
                if (pair.Item1.StartsWith("only right: ", StringComparison.Ordinal))
                    lines.Add("only in library: " + pair.Item1.Substring(12));
                else
                    lines.Add(pair.Item1 + " -> " + (pair.Item2 == null ? "none" : pair.Item2.GetObjectType().Name + " " + pair.Item2.GetName() + ": " + pair.Item3));
            }
            return lines;
        }

        /// <summary>One side's value of a compare row as the view shows it ("-" where the side has none).</summary>
        private static string ValueOf(Siemens.Automation.Basics.Browsing.PropertyBrowsable row, bool left)
        {
            var adapter = left ? row.LeftProperty : row.RightProperty;
            return adapter == null ? "-" : Convert.ToString(adapter.PropertyValue, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Quick compare as the host runs it, through its command processor: "select left object" on the first block, then "compare
        /// to left selection" on the second; the selection command target hands the pair to the detailed compare starter, which
        /// opens the block compare editor on both. Each command with its result, then the editors opened.
        /// </summary>
        public static List<string> QuickCompare(string leftText, string rightText)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            WorkingContext workingContext = NewProject(out coreContext, out onlineService, out targetInfo);
            ICoreObject plc = NewPlc(coreContext, S7ControllerTargetData.TypeId);
            var left = StandInCodeBlock.FromText(leftText, plc);
            var right = StandInCodeBlock.FromText(rightText, plc);
            var processor = new CommandProcessor(workingContext);
            workingContext.AddCommonService<ICommandProcessor>(processor);
            workingContext.RegisterDlc("Siemens.Automation.CommonServices.CommandProcessor", () => processor, DlcMode.Singleton, typeof(ICommandProcessor));
            workingContext.RegisterDlc("Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.QuickCompare.CompareObjectPairManagerDlc",
                () => new Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.QuickCompare.CompareObjectPairManagerDlc(), DlcMode.Singleton,
                typeof(Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.QuickCompare.IQuickComparePairManagerFactory));
            workingContext.RegisterDlc("Siemens.Welrator.Lang.Infrastructure.EntityNames", () => new Siemens.Welrator.Lang.Infrastructure.DOLInternal.EntityNames.StandInEntityNames(),
                DlcMode.Singleton, typeof(Siemens.Welrator.Lang.Infrastructure.DOLInternal.EntityNames.Legacy.ICoreObjectValidator),
                typeof(Siemens.Welrator.Lang.Infrastructure.DOLInternal.EntityNames.IEntityNameProviderFactory));
            IDlc selection = new Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.QuickCompare.SelectionCommandTargetDlc();
            IDlc starter = new Siemens.Welrator.Lang.Compare.UI.DetailedCompare.DetailedCompareStarter();
            foreach (IDlc dlc in new[] { selection, starter })
            {
                dlc.Attach(workingContext);
                dlc.PostAttach();
                processor.AddTarget((ICommandTarget)dlc);
            }
            var editors = new StandInHostCommands("IECPL.BlockEditorFrame.Compare", "Compare.StartOfflineTagDetail", "Compare.StartOnlineTagDetail");
            processor.AddTarget(editors);

            var lines = new List<string>();
            foreach (var step in new[] { Tuple.Create("IECPL.BlockLogic.QuickCompare.SelectLeftObject", (ICoreObject)left.CoreObject),
                Tuple.Create("IECPL.BlockLogic.QuickCompare.CompareToLeftSelection", (ICoreObject)right.CoreObject) })
            {
                ICommand command = processor.Execute(processor.CreateCommand(step.Item1, new List<object> { step.Item2 }));
                lines.Add(step.Item1 + " " + step.Item2.GetName() + ": " + ((CommandResult)command.CommandResult).ReturnCode);
            }
            lines.AddRange(editors.Executed);
            return lines;
        }

        /// <summary>
        /// The quick-compare entries 014's context menu extension adds to the host's context menu of the project navigator (or of the
        /// libraries) opened on a selection; each selected object "&lt;kind&gt;:&lt;text&gt;": block (in the project's PLC), document (in the
        /// project's PLC), device-document (on the PLC device), mastercopy and mastercopy-document (master copies of the project
        /// library showing a block or a document), type (a library type whose version shows the block).
        /// </summary>
        public static List<string> QuickCompareMenu(bool library, params string[] selection)
        {
            ICoreContext coreContext;
            StandInSplOnlineService onlineService;
            StandInTargetInfoCache targetInfo;
            NewProject(out coreContext, out onlineService, out targetInfo);
            ICoreObject plc = NewPlc(coreContext, S7ControllerTargetData.TypeId), device = NewPlc(coreContext, S7ControllerOnlineTargetData.TypeId);
            ((StandInCoreObject)StandInProxy.TargetOf(device)).ReadFromDevice = true;
            onlineService.Pair(plc, device);
            ICoreObject projectLibrary = Siemens.Welrator.Lang.Model.OOP.StandInLibrary.Create(coreContext, "Project library");
            var objects = new List<object>();
            foreach (string entry in selection)
            {
                int colon = entry.IndexOf(':');
                string kind = entry.Substring(0, colon), text = entry.Substring(colon + 1);
                switch (kind)
                {
                    case "block": objects.Add(StandInCodeBlock.FromText(text, plc).CoreObject); break;
                    case "document": objects.Add(new Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.StandInDocumentBrowsable(StandInDocument.FromText(text, plc).CoreObject)); break;
                    case "device-document": objects.Add(new Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.StandInDocumentBrowsable(StandInDocument.FromText(text, device, true).CoreObject)); break;
                    case "mastercopy": objects.Add(Siemens.Welrator.Lang.Model.OOP.StandInLibrary.AddMasterCopy(projectLibrary, parent => StandInCodeBlock.FromText(text, parent).CoreObject)); break;
                    case "mastercopy-document": objects.Add(Siemens.Welrator.Lang.Model.OOP.StandInLibrary.AddMasterCopy(projectLibrary, parent => StandInDocument.FromText(text, parent).CoreObject)); break;
                    case "type": objects.Add(Siemens.Welrator.Lang.Model.Libraries.StandInLibraryType.Add(projectLibrary, "V1.0.0", parent => StandInCodeBlock.FromText(text, parent).CoreObject)); break;
                    default: throw new ArgumentException("no such kind of object: " + kind);
                }
            }
            // The host creates the extensions it finds for the menu and lets each fill the menu opened on the selection.
            var extension = (Siemens.Automation.FrameApplication.Menu.IDynamicMenuExtension)Activator.CreateInstance(library
                ? typeof(Siemens.Welrator.Lang.Compare.UI.BlockCompare.QuickCompare.QuickCompareLibraryContextMenuExtension)
                : typeof(Siemens.Welrator.Lang.Compare.UI.BlockCompare.QuickCompare.QuickCompareProjectNavigatorContextMenuExtension), true);
            var menu = new Siemens.Automation.FrameApplication.Menu.StandInDynamicMenu(objects);
            extension.InitializeDynamicMenus(menu);
            List<string> lines = menu.Lines();
            return lines.Count == 0 ? new List<string> { "no quick compare entries" } : lines;
        }

        /// <summary>
        /// Sync of a compare result as the compare editor runs it through the host's command processor: the project block paired
        /// with its counterpart on the PLC device, left to right (download) or right to left (upload). The sync command's result,
        /// then the host's load commands it ran.
        /// </summary>
        public static List<string> Sync(string leftText, string rightText, bool leftToRight)
        {
            StandInCodeBlock left, right;
            WorkingContext workingContext = OnlineProject(leftText, rightText, "16.0.0", "16.0.0", out left, out right);
            var processor = new CommandProcessor(workingContext);
            workingContext.AddCommonService<ICommandProcessor>(processor);
            workingContext.RegisterDlc("Siemens.Automation.CommonServices.CommandProcessor", () => processor, DlcMode.Singleton, typeof(ICommandProcessor));
            StandInCoreObject.DlcLocaterOf = o => new Siemens.Welrator.Lang.Toolbox.DlcLocater(o.GetWorkingContext());
            var sync = (IDlc)Activator.CreateInstance(typeof(LeftRightSync), true);
            sync.Attach(workingContext);
            sync.PostAttach();
            processor.AddTarget((ICommandTarget)sync);
            var load = new StandInHostCommands("Application.DownloadEx", "Application.Upload");
            processor.AddTarget(load);

            ICoreObject leftBlock = left.CoreObject, rightBlock = right.CoreObject;
            var arguments = new NameObjectCollection();
            arguments["LeftRoot"] = leftBlock.GetParent();
            arguments["RightRoot"] = rightBlock.GetParent();
            arguments["Selection"] = new List<Pair<Siemens.Automation.Basics.Browsing.IBrowsable, Siemens.Automation.Basics.Browsing.IBrowsable>> { new Pair<Siemens.Automation.Basics.Browsing.IBrowsable, Siemens.Automation.Basics.Browsing.IBrowsable>(leftBlock, rightBlock) };
            string commandId = leftToRight ? LeftRightSync.LeftToRight : LeftRightSync.RightToLeft;
            ICommand command = processor.Execute(processor.CreateCommand(commandId, new List<object> { leftBlock, rightBlock }, arguments));
            var lines = new List<string> { commandId + " " + leftBlock.GetName() + ": " + ((CommandResult)command.CommandResult).ReturnCode };
            lines.AddRange(load.Executed);
            return lines;
        }

        static void Register()
        {
            Program.Add("p014-sync", "<left block file> <right block file> <left|right>",
                "014: sync of a compare result through the host's command processor: the project block (left) and its counterpart on the PLC device (right), synced to the named side (right: download, left: upload); command result and the load commands run", a =>
            {
                foreach (var line in Sync(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1]), a[2] == "right"))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-quickcompare-menu", "<navigator|library> <kind>:<file>...",
                "014: the quick-compare entries of the project navigator's (or the libraries') context menu opened on the objects given; kinds: block, document, device-document (files as for p014-codediff / p014-documentcompare), mastercopy, mastercopy-document, type (of the project library)", a =>
            {
                foreach (var line in QuickCompareMenu(a[0] == "library", a.Skip(1).Select(entry => entry.Substring(0, entry.IndexOf(':') + 1) + System.IO.File.ReadAllText(entry.Substring(entry.IndexOf(':') + 1))).ToArray()))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-quickcompare", "<left block file> <right block file>",
                "014: quick compare of two blocks of the project through the host's command processor (select left, compare to left selection): command results and the compare editor opened", a =>
            {
                foreach (var line in QuickCompare(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1])))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-detailedview", "<Block|TagTable|Plc|OOPClass|Unit|Document>",
                "014: one embedded detailed compare view description as the parser reads it, and the criteria the view provider offers", a =>
            {
                foreach (var line in DetailedView(a[0]))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-detailedcompare", "<left block file> <right block file> [criterion...]",
                "014: detailed property compare of two blocks of the project (files as for p014-codediff): rows by criteria group, left | right value, compare status", a =>
            {
                foreach (var line in DetailedCompare(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1]), a.Skip(2).ToArray()))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-match", "<left PLC block file>... -- <right PLC block file>...",
                "014: matching and equality of the blocks of two PLCs for the compare editor, by the PLC compare provider (files as for p014-codediff): each left block's right counterpart with the compare result, right-only blocks", a =>
            {
                int split = Array.IndexOf(a, "--");
                foreach (var line in MatchPlcs(a.Take(split).Select(System.IO.File.ReadAllText).ToArray(), a.Skip(split + 1).Select(System.IO.File.ReadAllText).ToArray()))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-libmatch", "<PLC block file>... -- <library master copy block file>...",
                "014: matching and equality of the blocks of a PLC with the master copies of a library for the compare editor (files as for p014-codediff): each block's library counterpart with the compare result, master copies without a block", a =>
            {
                int split = Array.IndexOf(a, "--");
                foreach (var line in MatchWithLibrary(a.Take(split).Select(System.IO.File.ReadAllText).ToArray(), a.Skip(split + 1).Select(System.IO.File.ReadAllText).ToArray()))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-codediff", "<source block file> <target block file> [comparison option...]",
                "014: code-level compare of two blocks (first line <class> <number> <language> <modified>, then NETWORK [title] and code lines): networks matched, lines diffed, edit scripts", a =>
            {
                foreach (var line in CodeDiff(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1]), a.Skip(2).ToArray()))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-compare", "<offline block file> <online block file> [<PLC project version> <device project version> [classic]]",
                "014: compare a block of the project with its counterpart on the PLC device (files as for p014-codediff; classic: a PLC of the classic kind): compare state and per-property results", a =>
            {
                var versions = a.Length > 3 ? new[] { a[2], a[3] } : new[] { "16.0.0", "16.0.0" };
                foreach (var line in CompareOnline(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1]), versions[0], versions[1], a.Length > 4 && a[4] == "classic"))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-status", "<offline block file> <online block file> [<PLC project version> <device project version>]",
                "014: online/offline status of the block on the PLC device and of the one in the project (files as for p014-codediff): compare state, its explanation, validity; the project block's compare result through the property adapter provider", a =>
            {
                var versions = a.Length > 3 ? new[] { a[2], a[3] } : new[] { "16.0.0", "16.0.0" };
                foreach (var line in OnlineStatus(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1]), versions[0], versions[1]))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-onlineonly", "<offline block file> <online block file> <further device block file>...",
                "014: the blocks only the PLC device holds, as the project tree shows them below the PLC (files as for p014-codediff)", a =>
            {
                foreach (var line in OnlineOnlyBlocks(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1]), a.Skip(2).Select(System.IO.File.ReadAllText).ToArray()))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-monitoring", "<offline block file> <online block file>",
                "014: whether monitoring and a snapshot are allowed for a project block online with its counterpart on the PLC device (files as for p014-codediff), before and after the project block is changed; the shortened and the batch compare of the pair", a =>
            {
                foreach (var line in Monitoring(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1])))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-onlineonly-tagtables", "<project tag table file>... -- <device tag table file>...",
                "014: the tag tables only the PLC device holds, as the project tree shows them below the PLC tags folder (files as for p014-tagtablecompare; tables of one name are counterparts)", a =>
            {
                int split = Array.IndexOf(a, "--");
                foreach (var line in OnlineOnlyTagTables(a.Take(split).Select(System.IO.File.ReadAllText).ToArray(), a.Skip(split + 1).Select(System.IO.File.ReadAllText).ToArray()))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-onlineonly-units", "<project unit file>... -- <device unit file>...",
                "014: the software units only the PLC device holds, as the project tree shows them below the program units folder, with the parent shown for each (files as for p014-unitcompare; units of one name are counterparts)", a =>
            {
                int split = Array.IndexOf(a, "--");
                foreach (var line in OnlineOnlyUnits(a.Take(split).Select(System.IO.File.ReadAllText).ToArray(), a.Skip(split + 1).Select(System.IO.File.ReadAllText).ToArray()))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-onlineonly-documents", "<project document file>... -- <device document file>...",
                "014: the documents only the PLC device holds in a software unit (Conveyor), as the project tree shows them below the unit's PLC data types folder, with the parent shown for each (files as for p014-documentcompare; documents of one name are counterparts)", a =>
            {
                int split = Array.IndexOf(a, "--");
                foreach (var line in OnlineOnlyDocuments(a.Take(split).Select(System.IO.File.ReadAllText).ToArray(), a.Skip(split + 1).Select(System.IO.File.ReadAllText).ToArray()))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-summary", "<offline block file> <online block file>",
                "014: summary compare state of the program blocks folder holding the project block (files as for p014-codediff)", a =>
            {
                Console.WriteLine(FolderSummaryState(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1])));
                return 0;
            });

            Program.Add("p014-tagsfolder-summary", "<project retentive memory bytes> <device retentive memory bytes>",
                "014: summary compare state of the PLC tags folder of the project's PLC online with the PLC device, each folder with the retentive memory bytes given", a =>
            {
                Console.WriteLine(TagsFolderSummaryState(int.Parse(a[0]), int.Parse(a[1])));
                return 0;
            });

            Program.Add("p014-onlinetree", "<offline block file> <online block file> <project retentive memory bytes> <device retentive memory bytes> [charts]",
                "014: the online tree's software summary state of the station, its PLC and the PLC's program blocks folder, the PLC online with the PLC device (files as for p014-codediff; the PLC tags folders with the retentive memory bytes given; charts: the chart engineering manages the PLC)", a =>
            {
                foreach (var line in OnlineTreeSummary(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1]), int.Parse(a[2]), int.Parse(a[3]), a.Length > 4 && a[4] == "charts"))
                    Console.WriteLine(line);
                return 0;
            });

            Program.Add("p014-unit-state", "<project unit file> <device unit file> [nounits]",
                "014: the compare state of a software unit of the project's PLC online with its counterpart on the PLC device, as the project tree shows it (unit files as for p014-unitcompare; nounits: the PLC does not support software units)", a =>
            {
                Console.WriteLine(UnitState(System.IO.File.ReadAllText(a[0]), System.IO.File.ReadAllText(a[1]), !(a.Length > 2 && a[2] == "nounits")));
                return 0;
            });

            Program.Add("p014-explanation", "<offline PLC project version> [<PLC device project version>]",
                "014: the explanation of the online/offline compare state by the project versions of the PLC and the PLC device", a =>
            {
                Console.WriteLine(StateExplanation(a[0], a.Length > 1 ? a[1] : null));
                return 0;
            });

            Program.Add("p014-rid", "<language level, e.g. 15.0> <hw OBs use standard RID: true|false> <rid hex>...",
                "014: runtime-id service chosen for a controller (V1/V2/V3), and for each RID its block class, number and configured type RID", a =>
            {
                IRidService service = RidService(a[0], bool.Parse(a[1]));
                Console.WriteLine("service " + service.GetType().Name);
                for (int i = 2; i < a.Length; i++)
                {
                    var rid = new OnlineRid(uint.Parse(a[i].Replace("0x", ""), NumberStyles.HexNumber));
                    Console.WriteLine("rid 0x{0:X8}: class {1}, number {2}, configured type 0x{3:X8}", (uint)rid,
                        service.GetBlockTypeFromRid(rid), service.GetBlockNumberFromRid(rid), (uint)service.GetConfiguredTypeRid(rid));
                }
                return 0;
            });
        }
    }
}
