// Stand-in for the sibling PLC-language and hardware assemblies around a PLC: the target info of a controller target (its library family, device data and type names resolved by its type system), the device data (MDD) service factory, the program information data set of the model, the offline check of the block logic utilities.
using System;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl._Enums;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>What the hardware configuration knows of a controller target: its family and its device data.</summary>
    public sealed partial class StandInTargetInfo
    {
        /// <summary>The expando attribute of a controller target that names its PLC family (as the hardware configuration sets it).</summary>
        public const string PlcFamilyAttribute = "PlcFamily";

        /// <summary>The expando attribute that holds the PLC's access to the system library (the host sets it up with the PLC).</summary>
        public const string PlcLibraryAttribute = "PlcLibrary";

        /// <summary>The expando attribute that lists the system blocks the PLC has, as "SFB&lt;n&gt;=&lt;version&gt; SFC&lt;n&gt;=&lt;version&gt; ...".</summary>
        public const string SystemBlocksAttribute = "SystemBlocks";

        public StandInTargetInfo(ICoreObject controllerTarget, PlcFamily family)
        {
            ControllerTarget = controllerTarget;
            VersionInfo = new StandInPlcVersionInfo { PlcLibraryFamily = family, ConfigTypeName = family.ToString() };
            Device = new StandInDeviceData { IsClassic = family == PlcFamily.S7300 || family == PlcFamily.S7400 };
            MDD = StandInProxy.Create<IMDDService>(Device);
        }

        /// <summary>The PLC's type system resolves a type name: an elementary data type by its name (any case), a name it does not know to an indefinite type of that name.</summary>
        public object ResolveType(string text)
        {
            string known = Enum.GetNames(typeof(TypeClass)).FirstOrDefault(n => string.Equals(n, text, StringComparison.OrdinalIgnoreCase));
            TypeClass typeClass = known == null ? TypeClass.Indefinite : (TypeClass)Enum.Parse(typeof(TypeClass), known);
            bool elementary = typeClass >= TypeClass.Bool && typeClass <= TypeClass.WString;
            return Siemens.Welrator.Lang.API.SplTypes.GetCompatibilityWrapperFactory().CreateType(elementary ? typeClass : TypeClass.Indefinite, 0u, elementary ? typeClass.AsString(false) : text);
        }

        /// <summary>The target info the hardware configuration gives for the controller target of an object (null without a family).</summary>
        public static Siemens.Welrator.Lang.Model.Blocks.ITargetInfoContainer Of(ICoreObject obj)
        {
            ICoreObject target = obj?.GetTarget();
            string family = target == null ? null : target.GetExpandoAttribute<string>(PlcFamilyAttribute);
            if (family == null) return null;
            var info = new StandInTargetInfo(target, EnumConverter.Parse<PlcFamily>(family));
            foreach (string block in (target.GetExpandoAttribute<string>(SystemBlocksAttribute) ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] numberVersion = block.Substring(3).Split('=');
                (block.StartsWith("SFB") ? info.Device.SfbVersionDictionary : info.Device.SfcVersionDictionary)[int.Parse(numberVersion[0])] = int.Parse(numberVersion[1]);
            }
            info.Device.Features = target.GetExpandoAttribute<string>(FeaturesAttribute);
            return StandInProxy.Create<Siemens.Welrator.Lang.Model.Blocks.ITargetInfoContainer>(info);
        }

        public ICoreObject ControllerTarget { get; private set; }
        public StandInPlcVersionInfo VersionInfo { get; private set; }
        public IMDDService MDD { get; private set; }
        public object PlcLibrary { get { return ControllerTarget.GetExpandoAttribute<object>(PlcLibraryAttribute); } }
        /// <summary>The environment of the PLC: a PLC of the open project.</summary>
        public object Environment { get { return "Project"; } }

        /// <summary>The services the PLC languages keep with the PLC (such as its library lookup cache).</summary>
        public T TryGetService<T>() { object service; return KeptServices.TryGetValue(typeof(T), out service) ? (T)service : default(T); }
        public void AddService(object service) { KeptServices[service.GetType()] = service; }
        public void RemoveService<T>() { KeptServices.Remove(typeof(T)); }

        private System.Collections.Generic.Dictionary<Type, object> KeptServices
        {
            get
            {
                var services = ControllerTarget.GetExpandoAttribute<System.Collections.Generic.Dictionary<Type, object>>("Services");
                if (services == null) ControllerTarget.SetExpandoAttribute("Services", services = new System.Collections.Generic.Dictionary<Type, object>());
                return services;
            }
        }
        public StandInDeviceData Device { get; private set; }
        public bool IsClassicPLC { get { return new StandInPlcInfo(ControllerTarget).IsClassicPLC; } }
        /// <summary>The scope of the PLC's family: the S7-1200 is a Basic PLC, the S7-1500 (also fail-safe) is of its own scope, others have none.</summary>
        public PlcScope PlcScope
        {
            get
            {
                switch (VersionInfo.PlcLibraryFamily)
                {
                    case PlcFamily.S71200: return PlcScope.Basic;
                    case PlcFamily.S71500:
                    case PlcFamily.S71500F: return PlcScope.S71500;
                    default: return PlcScope.None;
                }
            }
        }
        public bool IsOffline { get { return true; } }
    }

    /// <summary>The scope of a PLC as the block logic tells its PLCs apart (S1500 is the S7-1500's scope under its other name).</summary>
    public enum PlcScope
    {
        None,
        Basic,
        S71500,
        S1500 = S71500,
        PlcScopePlus,
        PlcProgram,
    }

    public sealed class StandInPlcVersionInfo : Siemens.Automation.ObjectFrame.BusinessLogic.SaveService.IPlcVersionInfo
    {
        public PlcFamily PlcLibraryFamily { get; set; }
        public string PlcScopeAsString { get { return PlcLibraryFamily.ToString(); } }
        public string ConfigTypeName { get; set; }
        public dynamic ConfigTypeVersion { get; set; }
    }

    /// <summary>Device data of a PLC: its system blocks with their versions and the data types it reaches; no library defaults, language level or compile attributes.</summary>
    public sealed partial class StandInDeviceData
    {
        public readonly Siemens.Automation.Basics.Collections.Generic.PEDictionary<int, int> SfbVersionDictionary = new Siemens.Automation.Basics.Collections.Generic.PEDictionary<int, int>();
        public readonly Siemens.Automation.Basics.Collections.Generic.PEDictionary<int, int> SfcVersionDictionary = new Siemens.Automation.Basics.Collections.Generic.PEDictionary<int, int>();
        public object EditAttributes { get { return this; } }
        /// <summary>The numbers the PLC's function blocks and functions may have.</summary>
        public StandInNumberRange FBRange { get; } = new StandInNumberRange { MinValue = 1, MaxValue = 65535 };
        public StandInNumberRange FCRange { get; } = new StandInNumberRange { MinValue = 1, MaxValue = 65535 };
        public object CompileAttributes { get { return null; } }
        /// <summary>Whether the device is a classic PLC (S7-300/400).</summary>
        public bool IsClassic { get; set; }
        /// <summary>The data types the PLC reaches, in upper case: those of the type system (from Bool on), for a classic PLC without those only the Plus PLCs have (64-bit, short and unsigned integers, wide characters).</summary>
        public System.Collections.Generic.ISet<string> AllAndSysReachableDataTypes
        {
            get
            {
                var plusOnly = new[] { TypeClass.LWord, TypeClass.SInt, TypeClass.LInt, TypeClass.USInt, TypeClass.UInt, TypeClass.UDInt, TypeClass.ULInt, TypeClass.LReal, TypeClass.LTime, TypeClass.WChar, TypeClass.WString };
                return new System.Collections.Generic.HashSet<string>(Enum.GetValues(typeof(TypeClass)).Cast<TypeClass>().Where(c => c >= TypeClass.Bool && !(IsClassic && plusOnly.Contains(c))).Select(c => c.AsString(false)));
            }
        }
        public Siemens.Welrator.PlcLanguages.LibraryService.IMDDLibraryAttributes LibraryAttributes
        {
            get { return StandInProxy.Create<Siemens.Welrator.PlcLanguages.LibraryService.IMDDLibraryAttributes>(this); }
        }
        public bool TryGetDefaultMajorLibraryVersion(Guid libGuid, out byte majorVersion)
        {
            majorVersion = 0;
            return false;
        }
    }

    public sealed class StandInNumberRange
    {
        public int MinValue { get; set; }
        public int MaxValue { get; set; }
    }

    /// <summary>The PLC a block belongs to, as its block logic sees it: its controller target and whether the target's family is one
    /// of the Plus (S7-1200/1500) or of the classic (S7-300/400) PLCs.</summary>
    public sealed class StandInPlcInfo
    {
        public StandInPlcInfo(ICoreObject controllerTarget) { ControllerTarget = controllerTarget; }

        public ICoreObject ControllerTarget { get; private set; }
        public bool IsPlusPLC { get { return Family != null && Family != PlcFamily.S7300 && Family != PlcFamily.S7400; } }
        public bool IsClassicPLC { get { return Family == PlcFamily.S7300 || Family == PlcFamily.S7400; } }

        private PlcFamily? Family
        {
            get
            {
                string family = ControllerTarget.GetExpandoAttribute<string>(StandInTargetInfo.PlcFamilyAttribute);
                return family == null ? (PlcFamily?)null : EnumConverter.Parse<PlcFamily>(family);
            }
        }
    }

    /// <summary>The block logic utilities' scope checks; the stand-in host holds offline projects only.</summary>
    public sealed partial class StandInIecplUtilities
    {
        public bool IsScopeNotOffline(ICoreObject scope) { return false; }
    }
}

namespace Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions
{
    /// <summary>The device data service factory: tells its listeners when a PLC is exchanged.</summary>
    public sealed class StandInMDDServiceFactory : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase, IMDDServiceFactoryInternal, Siemens.Welrator.Lang.SwTarget.DOLInternal.TargetService.DataService.IMDDServiceFactory
    {
        public event EventHandler<Siemens.Automation.CommonServices.PLCExchangedEventArgs> PLCExchangedEvent;
        /// <summary>The PLCs locked while library elements are deleted from them (none unless a deletion runs).</summary>
        public dynamic LibElementDeleteLockedDevices { get; set; } = new System.Collections.Generic.HashSet<ICoreObject>();

        /// <summary>The hardware configuration exchanged the PLC (with or without updating its block library).</summary>
        public void ExchangePlc(ICoreObject controllerTarget, bool updateBlockLibrary)
        {
            PLCExchangedEvent?.Invoke(this, new Siemens.Automation.CommonServices.PLCExchangedEventArgs { ControllerTarget = controllerTarget, UpdateBL = updateBlockLibrary });
        }

        public void FireOnLibElementDeletedEvent(ICoreObject controllerTarget) { }
        public void UpdateExchangedObjectHandling(ICoreObject controllerTarget, bool arg1, bool arg2) { }
        public void FireLibElementDeletedEvent(ICoreObject controllerTarget) { }
    }
}

namespace Siemens.Welrator.Lang.Block.Compiler.Internal.Interface
{
    /// <summary>The program information data set of the model: task card settings as XML blobs and the time of their last change.</summary>
    internal sealed class ProgramInformationSourceDataSet : FixedAttributeSet, IProgramInformationSourceData
    {
        internal ProgramInformationSourceDataSet(ICoreObject coreObject) : base(coreObject, new Siemens.Automation.ObjectFrame.Meta.AttributeSetId(3015)) { }

        private Model.Blocks.CoreXmlBlob Get(int slot) { return (Model.Blocks.CoreXmlBlob)ProtectedGetAttribute(slot); }
        private void Set(int slot, object value) { ProtectedSetAttribute(slot, value, true, true, true); }

        public Model.Blocks.CoreXmlBlob ElementTaskCardSettingsCurrent { get { return Get(0); } set { Set(0, value); } }
        public Model.Blocks.CoreXmlBlob LibraryTaskCardSettings { get { return Get(1); } set { Set(1, value); } }
        public Model.Blocks.CoreXmlBlob LibraryTaskCardSettingsCurrent { get { return Get(2); } set { Set(2, value); } }
        public DateTime LastTaskCardSettingsModification { get { return (DateTime?)ProtectedGetAttribute(3) ?? default(DateTime); } set { Set(3, value); } }
        public Model.Blocks.CoreXmlBlob ElementTaskCardSettings { get { return Get(4); } set { Set(4, value); } }
    }
}

namespace RALBENEX.Siemens.Welrator.Lang.Block.Compiler.Internal.Interface
{
    internal sealed class IProgramInformationSourceDataFactory : global::Siemens.Automation.ObjectFrame.Private.IAttributeSetFactory
    {
        public global::Siemens.Automation.ObjectFrame.IAttributeSet CreateAttributeSet(global::Siemens.Automation.ObjectFrame.ICoreObject obj)
        {
            return new global::Siemens.Welrator.Lang.Block.Compiler.Internal.Interface.ProgramInformationSourceDataSet(obj);
        }
    }
}

namespace Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions
{
    /// <summary>The toolbox's access to a working context's DLCs and common services.</summary>
    public sealed partial class StandInWorkingContextFacade : IWorkingContextDlcFacade, Siemens.Automation.Utilities.IWorkingContextServiceFacade
    {
        public T LoadDlc<T>(IWorkingContext workingContext, string id) { return (T)(object)workingContext.DlcManager.Load(id); }
        public T TryLoadDlc<T>(dynamic workingContext, string id) { return workingContext == null ? default(T) : LoadDlc<T>((IWorkingContext)workingContext, id); }
        public T GetCommonService<T>(object workingContext) { return ((IWorkingContext)workingContext).GetCommonService<T>(); }
    }
}

namespace Siemens.Welrator.ComponentFramework
{
    /// <summary>The host's project manager: opens a project folder as a project of its own (scope "Library"), with its store and core context holding the objects the folder stores, and its document service.</summary>
    public sealed class StandInTiaProjectManager : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase, ITiaProjectManager
    {
        public Siemens.Automation.ProjectManager.ITiaProject OpenProject(Session.OpenProjectParams opp)
        {
            if (!System.IO.Directory.Exists(opp.ProjectPath)) throw new System.IO.DirectoryNotFoundException("No project at " + opp.ProjectPath);
            var context = new WorkingContext(false, WorkingContextEnvironment.Default, "Library");
            context.RegisterDlc("Siemens.Automation.ObjectFrame.CoreContext", () => StandInCoreContext.CreateDlc(typeof(Siemens.Welrator.Lang.Toolbox.Compile.IQuerySerializerExceptionControlProvider)), DlcMode.Singleton, typeof(ICoreContext));
            context.AddCommonService(StandInProjectStore.Create(context.Get<ICoreContext>(), context));
            ((StandInCoreContext)StandInProxy.TargetOf(context.Get<ICoreContext>())).LoadProjectFile(opp.ProjectPath, GetType().Assembly, typeof(ICoreObject).Assembly);
            var project = new StandInTiaProject(context, opp.ProjectPath);
            context.RegisterDlc("Siemens.Automation.ProjectManager.TiaProject", () => project, DlcMode.Singleton, typeof(Siemens.Automation.ProjectManager.ITiaProject));
            context.RegisterDlc("Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService.SplDocumentServiceTiaFactory", () => new Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService.StandInSplDocumentServiceTiaFactory(opp.ProjectPath),
                DlcMode.Singleton, typeof(Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService.ISplDocumentServiceTiaFactory));
            return project;
        }
    }

    /// <summary>An opened project: its working context and whether it is still open.</summary>
    public sealed class StandInTiaProject : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase, Siemens.Automation.ProjectManager.ITiaProject
    {
        private readonly WorkingContext m_Context;

        public StandInTiaProject(WorkingContext context, string path) { m_Context = context; Path = path; State = Siemens.Welrator.Lang.Library.Interfaces.TiaProjectState.Open; }

        public string Path { get; private set; }
        dynamic Siemens.Automation.ProjectManager.ITiaProject.WorkingContext { get { return m_Context; } set { } }
        public dynamic State { get; set; }

        public void Close(object closeParams)
        {
            State = "Closed";
            m_Context.Close();
        }
    }
}

namespace Siemens.Welrator.HwConfiguration.Model
{
    public sealed class StandInDlcLocater
    {
        private readonly IWorkingContext m_WorkingContext;
        public StandInDlcLocater(IWorkingContext workingContext) { m_WorkingContext = workingContext; }
        public T TryLoadDlc<T>(string id) { return (T)(object)m_WorkingContext.DlcManager.Load(id); }
    }
}

namespace Siemens.Welrator.PlcLanguages.Bootstrap
{
    /// <summary>The host's compile commands: whether a compile runs now (set while the host compiles).</summary>
    public sealed class StandInCompileCommands : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase, ICompileCommandExtension
    {
        public bool CompileIsRunning { get; set; }
    }
}

namespace Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget
{
    /// <summary>The software target of a PLC: the PLC's program side as the language domain sees it.</summary>
    public sealed class StandInSwTarget
    {
        public StandInSwTarget(ICoreObject controllerTarget) { ControllerTarget = controllerTarget; Id = Guid.NewGuid(); }
        public ICoreObject ControllerTarget { get; private set; }
        public dynamic Name { get { return ControllerTarget.GetName(); } set { } }
        public object Id { get; set; }
        public override string ToString() { return (string)Name; }
    }

    /// <summary>
    /// The software target provider: one software target per controller target, and back. The targets are handed out
    /// under ISwTarget and the further domain interfaces the host names.
    /// </summary>
    public sealed partial class StandInSwTargetProvider : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase
    {
        private readonly Type[] m_TargetInterfaces;
        private readonly System.Collections.Generic.Dictionary<ICoreObject, ISwTarget> m_Targets = new System.Collections.Generic.Dictionary<ICoreObject, ISwTarget>();

        public StandInSwTargetProvider(params Type[] targetInterfaces) { m_TargetInterfaces = targetInterfaces; }

        public object TryGetDomainObject(Type domainType, ICoreObject controllerTarget)
        {
            if (controllerTarget == null || controllerTarget.GetTarget() == null) return null;
            ISwTarget target;
            if (!m_Targets.TryGetValue(controllerTarget.GetTarget(), out target))
            {
                target = StandInProxy.Create<ISwTarget>(new StandInSwTarget(controllerTarget.GetTarget()), m_TargetInterfaces);
                m_Targets.Add(controllerTarget.GetTarget(), target);
            }
            return target;
        }

        public object TryGetCoreObject(Type domainType, object swTarget)
        {
            var target = StandInProxy.TargetOf(swTarget) as StandInSwTarget;
            return target == null ? null : target.ControllerTarget;
        }
    }
}
