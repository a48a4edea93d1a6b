// Stand-in for the engineering host framework (Siemens.Automation.DomainModel): only the members the parts call. // stubgen
namespace Siemens.Automation.DomainModel
{
    public partial class CardReaderSlotData
    {
        public static dynamic FullName { get; set; }
    }

    public partial class ControllerTargetData
    {
        public static dynamic TypeId { get; set; }
    }

    public partial class CoreLibraryObject
    {
    }

    public partial class CoreLibraryRootType
    {
        public static dynamic System { get; set; }
        public dynamic Value { get; set; }
        public static dynamic SystemLibrary { get; set; }
        public static dynamic ProjectLibrary { get; set; }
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
        public static object FullName { get; set; }
        public static dynamic TypeId { get; set; }
        public static dynamic DataTypeRef { get; set; }
    }

    public partial class EAMTZTagTableData
    {
        public static string FullName { get; set; }
        public static object TypeId { get; set; }
        public static dynamic Children { get; set; }
    }

    public partial class FolderData
    {
        public static dynamic AggregatedElements { get; set; }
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
        public static dynamic TypeId { get; set; }
        public static global::System.Type FullName { get; set; }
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
        public static dynamic FullName { get; set; }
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
        public static string FullName { get; set; }
        public static dynamic TypeId { get; set; }
    }

    public partial class ProjectData
    {
        public static dynamic FullName { get; set; }
    }

    public partial class TagTableData
    {
        public static dynamic Content { get; set; }
        public static object FullName { get; set; }
    }

    public partial class WelratorConstantTagData
    {
        public static object FullName { get; set; }
        public static dynamic TypeId { get; set; }
    }

}
