// Stand-in for the sibling block logic and host domain services around a PLC's program: the system folders of a PLC and the block numbers its program uses.
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.Lang.Model.Blocks;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>The system folders of a PLC (such as "SystemDataTypeFolder" for blocks from the system library): a folder of that name below the PLC, made on first use.</summary>
    public sealed class StandInIecplSystemfolderService : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase, Siemens.Automation.DomainServices.EmptyValueCheckService.IECPLSystemfolderService
    {
        public ICoreObject GetSystemfolder(ICoreObject controllerTarget, string name)
        {
            ICoreObject folder = ((IEnumerable<ICoreObject>)controllerTarget.GetChildren()).FirstOrDefault(c => c.GetName() == name);
            if (folder != null) return folder;
            folder = GeneratedCodeHelper.CreateInstance(controllerTarget.Context, Siemens.Automation.DomainModel.FolderData.TypeId, controllerTarget);
            folder.SetName(name);
            return folder;
        }
    }

    /// <summary>The host's block service: the blocks of a PLC's program by block class and number, and the numbers still free;
    /// the copy actions run on the copies of an object while they are registered; the release count of the block model (none released).</summary>
    public sealed class StandInBlockService
    {
        public int ReleaseCount { get; set; }

        public object GetCurrentReleaseCount() { return ReleaseCount; }

        /// <summary>Registers an action the store runs on each copy of the object (with the original and the copy), until disposed.</summary>
        public System.IDisposable RegisterCopyAction(ICoreObject libraryObject, System.Action<ICoreObject, ICoreObject> copyAction)
        {
            var registration = new KeyValuePair<ICoreObject, System.Action<ICoreObject, ICoreObject>>(libraryObject, copyAction);
            StandInCoreContext.CopyActions.Add(registration);
            return new Registration(() => StandInCoreContext.CopyActions.Remove(registration));
        }

        private sealed class Registration : System.IDisposable
        {
            private readonly System.Action m_Remove;
            public Registration(System.Action remove) { m_Remove = remove; }
            public void Dispose() { m_Remove(); }
        }

        public ICoreObject[] FindBlockByAddress(ICoreObject blockParent, object dosType, int number)
        {
            return Blocks(blockParent).Where(b => Equals(b.Value.BlockType, dosType) && b.Value.Number == number).Select(b => b.Key).ToArray();
        }

        /// <summary>The first number from the given one on that no block of the class has (-1 past the last number).</summary>
        public int GetNextFreeBlockNumber(ICoreObject blockParent, object dosType, int number)
        {
            var used = new HashSet<int>(Blocks(blockParent).Where(b => Equals(b.Value.BlockType, dosType)).Select(b => b.Value.Number));
            while (used.Contains(number) && number < ushort.MaxValue) number++;
            return used.Contains(number) ? -1 : number;
        }

        /// <summary>The blocks of the PLC the object belongs to, with their block source data.</summary>
        private static IEnumerable<KeyValuePair<ICoreObject, IGeneralBlockSourceData>> Blocks(ICoreObject blockParent)
        {
            ICoreObject plc = blockParent.GetTarget();
            var store = (StandInCoreContext)StandInProxy.TargetOf(plc.Context);
            return store.GetObjectsOfType(CodeBlockData.FullName).Cast<ICoreObject>().Where(b => Equals(b.GetTarget(), plc))
                        .Select(b => new KeyValuePair<ICoreObject, IGeneralBlockSourceData>(b, b.TryGetAttributeSet<IGeneralBlockSourceData>())).Where(b => b.Value != null);
        }
    }
}

namespace Siemens.Welrator.Lang.Model.Blocks
{
    public partial interface IGeneralBlockSourceData
    {
        /// <summary>Whether the block's number is given automatically.</summary>
        bool AutoNumber { get; set; }
    }
}

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>
    /// The IEC PL object (block logic) of a block: its core object, no time stamps, and the block source data's number
    /// properties under the block logic's property names.
    /// </summary>
    public sealed partial class StandInIecplBlock : System.IServiceProvider
    {
        private const string Prefix = "PlcLanguages.BlockLogic.Block.IGeneralBlockSourceData.";

        private StandInIecplBlock(ICoreObject coreObject) { CoreObject = coreObject; }

        /// <summary>The block logic the PLC languages make for a block (also serving the given block logic interfaces).</summary>
        public static object Create(ICoreObject block, params System.Type[] more)
        {
            return StandInProxy.Create<IIECPLObject>(new StandInIecplBlock(block), more.Concat(new[] { typeof(System.IServiceProvider), typeof(Siemens.Automation.ObjectFrame.BusinessLogic.IBusinessLogicObject) }).ToArray());
        }

        public static object Create(ICoreObject block) { return Create(block, new System.Type[0]); }

        public ICoreObject CoreObject { get; private set; }

        private IGeneralBlockSourceData Data { get { return CoreObject.GetAttributeSet<IGeneralBlockSourceData>(); } }
        public string Name { get { return CoreObject.GetName(); } }
        public int Number { get { return Data.Number; } set { Data.Number = value; } }
        public bool AutoNumber { get { return Data.AutoNumber; } set { Data.AutoNumber = value; } }
        public object Blocktype { get { return Data.BlockType; } }
        public object Language { get { return Data.BlockLanguage; } set { Data.BlockLanguage = value; } }
        /// <summary>The kind of block within its class (an OB's event class), kept with the block.</summary>
        public object Subtype { get { return CoreObject.GetExpandoAttribute<object>("Subtype"); } }

        /// <summary>The absolute name (block class and number, e.g. "OB30") sets the block's number.</summary>
        public void SetAbsoluteName(string absoluteName)
        {
            Number = int.Parse(new string(absoluteName.SkipWhile(char.IsLetter).ToArray()), System.Globalization.CultureInfo.InvariantCulture);
        }

        private Siemens.Automation.ObjectFrame.Private.StandInCompileUnits m_CompileUnits;
        public object CompileUnits { get { return m_CompileUnits ?? (m_CompileUnits = new Siemens.Automation.ObjectFrame.Private.StandInCompileUnits(this)); } }

        /// <summary>The block's header (title, comment, author...): the block itself keeps it.</summary>
        public object Header { get { return StandInProxy.Create<Siemens.Automation.UserProjectManagement.DL.IBlockHeader>(this); } }

        /// <summary>Block attributes and expando block attributes are kept with the block under their names.</summary>
        public void SetBlockAttribute(object attribute, bool value) { CoreObject.SetExpandoAttribute(attribute.ToString(), value); }
        public void SetExpandoBlockAttribute(string name, object value) { CoreObject.SetExpandoAttribute(name, value); }

        /// <summary>Runs the create hooks registered for the block (the stand-in host registers none).</summary>
        public void ExecuteCreateHook(object hookingContext) { }

        /// <summary>The block's object state: whether its derived data (compiled state, caches) is still valid.</summary>
        public object ObjectState { get { return this; } }
        public bool IsValid { get; private set; } = true;
        public void Invalidate() { IsValid = false; }

        /// <summary>The PLC the block is in, and its controller target.</summary>
        public object PLC { get { return StandInBlockPlc.Of(CoreObject.GetTarget()); } }
        public ICoreObject ControllerTarget { get { return CoreObject.GetTarget(); } }
        public object TimeStamps { get { return null; } }

        public IList<string> Properties { get { return new[] { Prefix + "Number", Prefix + "AutoNumber" }; } }

        public Siemens.Automation.Basics.DataBinding.IPropertyAdapter get_Item(string name)
        {
            System.Reflection.PropertyInfo property = typeof(IGeneralBlockSourceData).GetProperty(name.Substring(Prefix.Length));
            return StandInPropertyAdapter.Create(name, () => property.GetValue(CoreObject.GetAttributeSet<IGeneralBlockSourceData>(), null),
                                                 v => property.SetValue(CoreObject.GetAttributeSet<IGeneralBlockSourceData>(), v, null), property.PropertyType);
        }

        public event System.EventHandler ObjectChanged { add { } remove { } }

        public object GetService(System.Type serviceType)
        {
            return serviceType == typeof(Siemens.Automation.Basics.DataBinding.IPropertyContainerExtender)
                ? StandInProxy.Create<Siemens.Automation.Basics.DataBinding.IPropertyContainerExtender>(this) : null;
        }
    }
}

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>
    /// The PLC a block is in, as the block's logic sees it: its controller target, classic or Plus, its version info (library
    /// family) and its feature set (the engineering functionality and language levels the PLC states, level 1 when it states none).
    /// </summary>
    public sealed class StandInBlockPlc
    {
        private readonly StandInPlcInfo m_Info;

        private StandInBlockPlc(ICoreObject controllerTarget) { m_Info = new StandInPlcInfo(controllerTarget); }

        public static IPLCInfo Of(ICoreObject controllerTarget)
        {
            return StandInProxy.Create<IPLCInfo>(new StandInBlockPlc(controllerTarget));
        }

        public ICoreObject ControllerTarget { get { return m_Info.ControllerTarget; } }
        public bool IsClassicPLC { get { return m_Info.IsClassicPLC; } }
        public bool IsPlusPLC { get { return m_Info.IsPlusPLC; } }
        public object VersionInfo { get { return ((StandInTargetInfo)StandInProxy.TargetOf(StandInTargetInfo.Of(ControllerTarget))).VersionInfo; } }
        public object FeatureSetProvider { get { return this; } }

        public T GetFeatureSet<T>() where T : class { return StandInProxy.Create<T>(this); }

        public System.Version GetESFunctionalityLevel() { return Level("ESFunctionalityLevel"); }
        public System.Version GetESLanguageLevel() { return Level("ESLanguageLevel"); }

        private System.Version Level(string name)
        {
            string level = ControllerTarget.GetExpandoAttribute<string>(name);
            return level == null ? new System.Version(1, 0) : System.Version.Parse(level);
        }
    }
}
