// Stand-in for sibling PLC-language assemblies (015 library lookup): what a block's logic tells of the library element the
// block is a part of, in the types of the PLC library's contract (the host loads that assembly; its types are found by name).
using System;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.Lang.Model.Blocks;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    public sealed partial class StandInIecplBlock
    {
        /// <summary>The library information of the block: null for a block that is no version of a library element.</summary>
        public object PlcLibraryInfo { get { return StandInPlcLibraryInfo.Of(CoreObject); } }
    }

    /// <summary>A library block's library information, read from its type attributes (type and version GUID) and its source data (part name and number).</summary>
    public sealed class StandInPlcLibraryInfo
    {
        private readonly ICoreObject m_Block;

        private StandInPlcLibraryInfo(ICoreObject block) { m_Block = block; }

        public static object Of(ICoreObject block)
        {
            var type = block.TryGetAttributeSet<ICoreTypeObjectAttributes>();
            if (type == null || type.VersionId == Guid.Empty) return null;
            return typeof(StandInProxy).GetMethod("Create").MakeGenericMethod(Contract("Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl._Enums.IPlcLibraryInfo"))
                .Invoke(null, new object[] { new StandInPlcLibraryInfo(block), new Type[0] });
        }

        private static Type Contract(string name)
        {
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).First(t => t != null);
        }

        private ICoreTypeObjectAttributes Type { get { return m_Block.GetAttributeSet<ICoreTypeObjectAttributes>(); } }
        private IGeneralBlockSourceData Source { get { return m_Block.GetAttributeSet<IGeneralBlockSourceData>(); } }

        public string DisplayName { get { return m_Block.GetName(); } }
        public object TypeGuid { get { return Activator.CreateInstance(Contract("Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementTypeId"), Type.TypeObjectId); } }
        public object VersionGuid { get { return Activator.CreateInstance(Contract("Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId"), Type.VersionId); } }
        public string PartName { get { return Source.OriginalPartName; } }
        public int OriginalPartNumber { get { return Source.Number; } }
    }
}

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    public sealed partial class StandInTargetInfo
    {
        /// <summary>The expando attribute of a controller target that lists the features its device data states, as "&lt;name&gt;=&lt;true|false|number|unused&gt; ...".</summary>
        public const string FeaturesAttribute = "Features";

        public bool IsPlusPLC { get { return new StandInPlcInfo(ControllerTarget).IsPlusPLC; } }

        /// <summary>The PLC's compatibility version: the engineering version of the project it is in.</summary>
        public Version CompatibilityVersion { get { return global::Siemens.Welrator.PlcLanguages.ToolBox.ProjectVersionConstants.Current; } }

        /// <summary>The PLC's program blocks: its system folder of that name.</summary>
        public ICoreObject ProgramBlocksFolder { get { return new StandInIecplSystemfolderService().GetSystemfolder(ControllerTarget, "Program blocks"); } }

        /// <summary>The services of the PLC's working context.</summary>
        public StandInPlcServices Services { get { return new StandInPlcServices(ControllerTarget.GetWorkingContext()); } }
    }

    /// <summary>The services a PLC's languages reach through it: the DLCs and common services of its working context.</summary>
    public sealed class StandInPlcServices
    {
        private readonly Siemens.Automation.Basics.IWorkingContext m_Context;

        public StandInPlcServices(Siemens.Automation.Basics.IWorkingContext context) { m_Context = context; }

        public T Get<T>() { return m_Context.DlcResolver.Get<T>(); }
        public object Settings { get { return m_Context.GetCommonService<Siemens.Automation.CommonServices.SettingsService.ISettingsService>(); } }
    }
}

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    public sealed partial class StandInDeviceData
    {
        /// <summary>The features the device data states (see StandInTargetInfo.FeaturesAttribute).</summary>
        public string Features { get; set; }

        /// <summary>A feature's value: stated, stated as one the device does not use, or unknown to the device data.</summary>
        private Siemens.Welrator.PlcLanguages.LibraryService.MDDDirectAccessResult Feature(string name, out string value)
        {
            value = (Features ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(f => f.Split('=')).Where(f => f[0] == name).Select(f => f[1]).FirstOrDefault();
            return value == null ? Siemens.Welrator.PlcLanguages.LibraryService.MDDDirectAccessResult.Unsupported
                : value == "unused" ? Siemens.Welrator.PlcLanguages.LibraryService.MDDDirectAccessResult.UnusedFeature : Siemens.Welrator.PlcLanguages.LibraryService.MDDDirectAccessResult.Success;
        }

        public Siemens.Welrator.PlcLanguages.LibraryService.MDDDirectAccessResult BooleanDirectAccess(string key, out bool value)
        {
            string text;
            var result = Feature(key, out text);
            value = result == Siemens.Welrator.PlcLanguages.LibraryService.MDDDirectAccessResult.Success && bool.Parse(text);
            return result;
        }

        public Siemens.Welrator.PlcLanguages.LibraryService.MDDDirectAccessResult IntegerDirectAccess(string key, out int value)
        {
            string text;
            var result = Feature(key, out text);
            value = result == Siemens.Welrator.PlcLanguages.LibraryService.MDDDirectAccessResult.Success ? int.Parse(text, System.Globalization.CultureInfo.InvariantCulture) : 0;
            return result;
        }

        /// <summary>The OB types the device data describes by name: the stand-in's device data describes none.</summary>
        public StandInOBTypes OBTypes { get; } = new StandInOBTypes();
    }

    public sealed class StandInOBTypes
    {
        public IOBType this[string name] { get { return null; } }
    }
}

namespace Siemens.Welrator.Lang.Umac.UI
{
    /// <summary>A feature toggle of the languages: on while its name is among the enabled features (all are; a test may turn one off).</summary>
    public sealed class StandInFeatureToggle
    {
        public static readonly System.Collections.Generic.HashSet<string> Disabled = new System.Collections.Generic.HashSet<string>();

        public StandInFeatureToggle(string name) { Name = name; }

        public string Name { get; private set; }

        public bool IsFeatureEnabled() { return !Disabled.Contains(Name); }
    }
}

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;

    public sealed partial class StandInIecplBlock
    {
        /// <summary>The block's type in the type system (one per block).</summary>
        public ISplSwType SwType { get { return StandInSplSwType.Of(CoreObject); } }

        /// <summary>The block's interface: its structural view names the type the block (an FB type) derives from.</summary>
        public object BlockInterface { get { return new StandInBlockStructure(CoreObject); } }
    }

    /// <summary>
    /// A block's type: FB types (block class FBT), FBs and FCs by their class, its runtime id its number. A block's types are the
    /// same object, so that types compare as the type system's do.
    /// </summary>
    public sealed class StandInSplSwType
    {
        private readonly ICoreObject m_Block;

        private StandInSplSwType(ICoreObject block) { m_Block = block; }

        public static ISplSwType Of(ICoreObject block)
        {
            var type = block.GetExpandoAttribute<StandInSplSwType>("SwType");
            if (type == null) block.SetExpandoAttribute("SwType", type = new StandInSplSwType(block));
            return StandInProxy.Create<ISplSwType>(type);
        }

        private IGeneralBlockSourceData Source { get { return m_Block.GetAttributeSet<IGeneralBlockSourceData>(); } }

        public object Name { get { return m_Block.GetName(); } }
        public uint Rid { get { return (uint)Source.Number; } }

        public object TypeClass
        {
            get
            {
                switch (Source.BlockType.ToString())
                {
                    case "FBT": case "FbType": return Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.TypeClass.FbType;
                    case "FB": return Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.TypeClass.Fb;
                    case "FC": return Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.TypeClass.Fc;
                    default: return Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.TypeClass.Undef;
                }
            }
        }
    }

    /// <summary>
    /// A block's interface as far as its structure tells its base: the type an FB type derives from, which the block's declaration
    /// names (expando "BaseType": the name of a block of the same store).
    /// </summary>
    public sealed class StandInBlockStructure
    {
        private readonly ICoreObject m_Block;

        public StandInBlockStructure(ICoreObject block) { m_Block = block; }

        public StandInBlockStructure CreateStructuralView(object elements) { return this; }

        public object Base
        {
            get
            {
                string name = m_Block.GetExpandoAttribute<string>("BaseType");
                if (name == null) return null;
                var store = m_Block.GetWorkingContext().DlcResolver.Get<ICoreContext>();
                Siemens.Automation.ObjectFrame.Filter.IQueryExpression query = store.CreateQuery("USING Siemens.Welrator.Lang.Model.Blocks SELECT b.OBJECTS FROM CodeBlockData b WHERE b.ICoreAttributes.Name = $name");
                query.Parameters["name"].Value = name;
                ICoreObject baseBlock = ((System.Collections.IEnumerable)store.GetCoreObjectCollection(query)).Cast<ICoreObject>().FirstOrDefault();
                if (baseBlock == null) throw new System.InvalidOperationException("The base type " + name + " of " + m_Block.GetName() + " is not in the store.");
                return new StandInBaseMember { SplType = StandInSplSwType.Of(baseBlock) };
            }
        }
    }

    public sealed class StandInBaseMember
    {
        public ISplSwType SplType { get; set; }
    }
}

namespace Siemens.Welrator.Lang.Toolbox.ApplicationContext
{
    public static partial class ApplicationContext<T>
    {
        private static int s_Entered;

        /// <summary>The host's application of kind T runs (a library generation) until the result is disposed.</summary>
        public static System.IDisposable Enter()
        {
            s_Entered++;
            return new Left();
        }

        private sealed class Left : System.IDisposable
        {
            private bool m_Left;
            public void Dispose() { if (!m_Left) s_Entered--; m_Left = true; }
        }
    }
}

namespace Siemens.Welrator.Lang.Types.DOLInternal.TypeSystem
{
    public partial class TypeSystemUtilities
    {
        /// <summary>The type system's name of a type written in the classic or the full form (the stand-in type system knows no other spelling of a name).</summary>
        public static StandInAliasType GetAliasType(bool isClassicPlc, string partName) { return new StandInAliasType { ResolutionName = partName }; }
    }

    public sealed class StandInAliasType
    {
        public string ResolutionName { get; set; }
    }
}

namespace Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget
{
    public sealed partial class StandInSwTargetProvider
    {
        /// <summary>The software targets handed out so far (the target service's targets).</summary>
        public System.Collections.Generic.IEnumerable<ISwTarget> Targets { get { return m_Targets.Values; } }
    }
}

namespace Siemens.Welrator.Lang.Model.Idents
{
    public partial interface IGenericInterfaceData
    {
        /// <summary>The library type an instruction proxy in a PLC was made from (its type object id).</summary>
        global::System.Guid LibraryObjId { get; set; }
    }
}

namespace Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions
{
    public sealed partial class StandInWorkingContextFacade
    {
        /// <summary>Whether the working context runs under the unit test framework of the languages (its test context is running).</summary>
        public bool IsUnderTest(object workingContext) { return Siemens.Welrator.Lang.Toolbox.ApplicationContext.UnitTestContext.IsRunning; }
    }
}
