// Stand-in for the engineering host framework (Siemens.Automation.DomainModel): only the members the parts call.
namespace Siemens.Automation.DomainModel
{
    public partial class CardReaderSlotData
    {
        public const string FullName = "Siemens.Automation.DomainModel.CardReaderSlotData";
    }

    public partial class ControllerTargetData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3013);
    }

    public partial class CoreLibraryObject
    {
    }

    /// <summary>The kind of a library root, one object a kind; a kind is its own value.</summary>
    public partial class CoreLibraryRootType
    {
        public static dynamic System { get; set; } = new CoreLibraryRootType();
        public dynamic Value { get { return this; } }
        public static dynamic SystemLibrary { get; set; } = new CoreLibraryRootType();
        public static dynamic ProjectLibrary { get; set; } = new CoreLibraryRootType();
    }

    public partial class CreateParams
    {
        public bool MakeUnique { get; set; }
        public bool Transient { get; set; }
        public global::Siemens.Automation.ObjectFrame.Meta.RelationId ChildRelationId { get; set; }
        public System.Collections.IDictionary Initializer { get; set; }
        public global::Siemens.Automation.ObjectFrame.ICoreObject CustomInitializer { get; set; }
    }

    public partial class EAMTZTagData
    {
        public const string FullName = "Siemens.Automation.DomainModel.EAMTZTagData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3023);
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId DataTypeRef = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(3215);
    }

    public partial class EAMTZTagTableData
    {
        public static string FullName { get; set; } = "Siemens.Automation.DomainModel.EAMTZTagTableData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3021);
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId Children = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(3214);
    }

    public partial class FolderData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId AggregatedElements = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(3211);
        public static dynamic Children { get; set; }
    }

    public partial interface ICoreExpandoAttributes
    {
    }

    public partial interface ICoreLibAttributes
    {
        dynamic LibraryType { get; set; }
    }

    public partial interface ICoreLibMasterCopyAttributes
    {
        string SharedRawData { get; set; }
    }

    public partial class IECPLSequence
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3010);
        public const string FullName = "Siemens.Automation.DomainModel.IECPLSequence";
    }

    public partial interface ILoadObject
    {
        string LoadType { get; set; }
    }

    public partial interface IMDDPlusServiceEdit
    {
        dynamic SDTList { get; set; }
        global::System.Collections.Generic.List<int> ExcludeRangesForAutoNumberOfFCs { get; set; }
        global::System.Collections.Generic.List<int> ExcludeRangesForAutoNumberOfFBs { get; set; }
    }

    public partial interface INamespaceElementAttributes
    {
        bool HasNamespace { get; set; }
    }

    public partial interface ITargetInfoProvider
    {
        global::Siemens.Automation.ObjectFrame.ICoreObject ControllerTarget { get; set; }
        dynamic PLC { get; set; }
    }

    public partial class LibraryMasterCopyData
    {
        public const string FullName = "Siemens.Automation.DomainModel.LibraryMasterCopyData";
        public static dynamic VisibleParts { get; set; }
    }

    public partial class LibraryTypeData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId DerivesTo = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1014);
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId VisibleParts = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1015);
    }

    public partial class Parent4LoadableBinaryData
    {
        public static object LoadableBinaries { get; set; }
    }

    public partial class ProgramInformationSourceData
    {
        public static string FullName { get; set; } = "Siemens.Automation.DomainModel.ProgramInformationSourceData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3015);
    }

    public partial class ProjectData
    {
        public const string FullName = "Siemens.Automation.DomainModel.ProjectData";
    }

    public partial class TagTableData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId Content = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(3213);
        public const string FullName = "Siemens.Automation.DomainModel.TagTableData";
    }

    public partial class WelratorConstantTagData
    {
        public const string FullName = "Siemens.Automation.DomainModel.WelratorConstantTagData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3024);
    }

}
