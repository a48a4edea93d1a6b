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
