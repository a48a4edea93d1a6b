// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.Extensions): only the members the parts call.
namespace Siemens.Automation.ObjectFrame.Extensions
{
    public partial class BlockCommentCategoryData
    {
        public static string FullName { get; set; } = "Siemens.Automation.ObjectFrame.Extensions.BlockCommentCategoryData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3016);
    }

    public partial class CoreLibraryType
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId DependsOnInverse = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1011);
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId DerivesTo = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1012);
        public static string Target { get; set; }
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId IsDerivedFrom = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(2013);
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId DependsOn = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1013);
    }

    public partial interface IBlockService
    {
        global::Siemens.Automation.ObjectFrame.ICoreObject[] FindBlockByAddress(global::Siemens.Automation.ObjectFrame.ICoreObject blockParent, object dosType, int number);
        int GetNextFreeBlockNumber(global::Siemens.Automation.ObjectFrame.ICoreObject blockParent, object dosType, int number);
    }

    public partial interface ICopyContext
    {
        dynamic OperationScope { get; set; }
        dynamic TargetParent { get; set; }
    }

    public partial interface ICoreLibObjectAttributes
    {
        dynamic OriginalLibrary { get; set; }
        dynamic State { get; set; }
    }

    public partial interface ICoreLibTypeAttributes
    {
        dynamic MajorVersion { get; set; }
        dynamic MinorVersion { get; set; }
        dynamic SubminorVersion { get; set; }
    }

    public partial interface ICoreText
    {
        dynamic Category { get; set; }
    }

    public partial interface ICoreTextCategory
    {
        bool IsMultiLine { get; set; }
    }

    public partial interface ICoreTypeObjectAttributes
    {
        global::System.Guid VersionId { get; set; }
        global::System.Guid TypeObjectId { get; set; }
    }

    public partial interface IDeleteHook
    {
        void OnDelete(global::Siemens.Automation.ObjectFrame.ICoreObject deletedObject, global::Siemens.Automation.CommonServices.CoreModel.IDeleteContext deleteContext);
    }

    public partial interface IDeletingHook
    {
        void OnDeleting(global::Siemens.Automation.ObjectFrame.ICoreObject objectToDelete, global::Siemens.Automation.CommonServices.CoreModel.IDeleteContext deleteContext);
    }

    public partial interface IPLCLibraryServiceInternalUpgrade
    {
    }

    /// <summary>How an object is protected; each mode is a value of its own.</summary>
    public partial class ProtectionMode
    {
        public static dynamic None { get; set; } = "None";
        public static dynamic AccessProtection { get; set; } = "AccessProtection";
        public static dynamic KnowHowProtect { get; set; } = "KnowHowProtect";
        public static dynamic This { get; set; } = "This";
    }

}
