// Stand-in (part 014 sync): library types as the host's library service keeps them: a type with its default version, the version
// showing the object it was made from (its visible part) and knowing its instances; the library browser finds a version by its
// GUID; the library's instantiate command copies a version's visible part into a folder as an instance of that version.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs;

namespace Siemens.Welrator.Lang.Model.Libraries
{
    /// <summary>The model type of a code block's library type.</summary>
    public sealed partial class StandInCodeBlockTypeData
    {
        public static readonly Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = new Siemens.Automation.ObjectFrame.Meta.TypeId(0x01400069);
    }

    /// <summary>A library type: its default version.</summary>
    public sealed partial class StandInLibraryType
    {
        public IVersionObject DefaultVersion { get; set; }

        public bool TryGetDefaultVersion(out IVersionObject defaultVersion)
        {
            defaultVersion = DefaultVersion;
            return defaultVersion != null;
        }

        /// <summary>A new type named as its visible part in the library, with one version (its default) showing the object made below it.</summary>
        public static ICoreObject Add(ICoreObject library, string versionName, Func<ICoreObject, ICoreObject> createVisiblePart)
        {
            StandInCoreContext.DeclareType(StandInCodeBlockTypeData.TypeId, typeof(StandInCodeBlockTypeData), typeof(IECPLByCopyTypeObject));
            StandInCoreContext.DeclareType(CodeBlockDataByCopyVersionObject.TypeId, typeof(CodeBlockDataByCopyVersionObject), typeof(Siemens.Welrator.HwConfiguration.Online.Model.VersionObjectBase));
            StandInAttributeSets.Register(typeof(IVersionInfo), coreObject => (IAttributeSet)StandInProxy.Create<IVersionInfo>(new StandInVersionInfo(), typeof(IAttributeSet)));
            ICoreObject type = GeneratedCodeHelper.CreateInstance(library.Context, StandInCodeBlockTypeData.TypeId, library);
            ICoreObject version = GeneratedCodeHelper.CreateInstance(library.Context, CodeBlockDataByCopyVersionObject.TypeId, type);
            version.SetName(versionName);
            version.GetAttributeSet<IVersionInfo>().VersionGuid = Guid.NewGuid();
            ICoreObject visiblePart = createVisiblePart(version);
            type.SetName(visiblePart.GetName());
            ((StandInCoreObject)StandInProxy.TargetOf(version)).AddLink(CoreLibraryObject.VisibleParts.Id, visiblePart);
            ((StandInCoreObject)StandInProxy.TargetOf(type)).AddLink(Siemens.Welrator.Hwcn.Itf.TypeObjectBase.TypeObjectToVersionObject, version);
            var versionLogic = StandInProxy.Create<IVersionObject>(new StandInLibraryVersion { CoreObject = version });
            ((StandInCoreObject)StandInProxy.TargetOf(version)).SetBusinessLogic(1, versionLogic);
            ((StandInCoreObject)StandInProxy.TargetOf(type)).SetBusinessLogic(1, StandInProxy.Create<ITypeObject>(new StandInLibraryType { DefaultVersion = versionLogic }));
            return type;
        }
    }

    /// <summary>A version of a library type: its core object, GUID and the instances made of it.</summary>
    public sealed partial class StandInLibraryVersion
    {
        public dynamic CoreObject { get; set; }
        public List<ICoreObject> Instances { get; } = new List<ICoreObject>();
        public Guid Guid { get { return CoreObject.GetAttributeSet<IVersionInfo>().VersionGuid; } set { } }

        /// <summary>The instance of the version that is not deleted on the PLC, or none (the instances found so far are not kept).</summary>
        public object GetInstanceOfVersionOnTarget(ICoreObject target, object instancesFound)
        {
            return Instances.FirstOrDefault(instance => !instance.IsDeleted && instance.GetTarget() == target);
        }
    }

    public sealed partial class StandInVersionInfo
    {
        public dynamic VersionGuid { get; set; }
        public dynamic Version { get; set; }
        public dynamic FinalizationTime { get; set; }
    }

    /// <summary>The library browser of a project: the versions of its libraries by GUID.</summary>
    public sealed partial class StandInLibraryBrowser : AbstractDlc, ILibraryBrowser
    {
        private readonly ICoreObject[] m_Libraries;

        public StandInLibraryBrowser(params ICoreObject[] libraries) { m_Libraries = libraries; }

        public bool TryGetVersionByGuid(Guid guid, out IVersionObject versionInTarget)
        {
            versionInTarget = m_Libraries.SelectMany(Descendants).Where(o => !o.IsDeleted).Select(o => o.GetLogicObject<IVersionObject>())
                .FirstOrDefault(version => version != null && version.Guid == guid);
            return versionInTarget != null;
        }

        private static IEnumerable<ICoreObject> Descendants(ICoreObject parent)
        {
            foreach (ICoreObject child in (IEnumerable<ICoreObject>)parent.GetChildren())
                foreach (ICoreObject descendant in new[] { child }.Concat(Descendants(child)))
                    yield return descendant;
        }
    }

    /// <summary>The library's instantiate command: each type (its default version) or version is copied into the target folder as its instance.</summary>
    public sealed partial class StandInLibraryInstantiateCommand : ICommandTarget
    {
        /// <summary>The commands run: command id, then the names of the instances made.</summary>
        public List<string> Executed { get; } = new List<string>();

        public bool IsResponsible(ICommand command) { return command.CommandID == "Library.Instantiate"; }
        public CommandResult Execute(ICommand command)
        {
            var folder = (ICoreObject)command.Arguments["TargetFolder"];
            var names = new List<string>();
            foreach (ICoreObject element in (IEnumerable)command.CommandObjects)
            {
                IVersionObject version = element.GetLogicObject<IVersionObject>();
                if (version == null && !element.GetLogicObject<ITypeObject>().TryGetDefaultVersion(out version))
                    return new CommandResult(CommandReturnCodes.CommandDenied);
                ICoreObject visiblePart = ((IEnumerable<ICoreObject>)((ICoreObject)version.CoreObject).GetLinkedObjects((object)CoreLibraryObject.VisibleParts.Id, GetLinkedObjectsFlags.LookInForwardLinks)).First();
                ICoreObject instance = ((StandInCoreObject)StandInProxy.TargetOf(visiblePart)).CopyTo(folder);
                ((StandInLibraryVersion)StandInProxy.TargetOf(version)).Instances.Add(instance);
                names.Add(instance.GetName());
            }
            Executed.Add(command.CommandID + ": " + string.Join(" | ", names));
            return new CommandResult(CommandReturnCodes.Ok);
        }
        public bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI) { updateUI.Enabled = true; return true; }
        public TargetUndoBehavior GetUndoBehavior(ICommand command) { return TargetUndoBehavior.None; }
        public string CreateMacro(ICommand command) { return null; }
        public void GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            simpleDescription = detailedDescription = tooltipText = null;
        }
    }
}
