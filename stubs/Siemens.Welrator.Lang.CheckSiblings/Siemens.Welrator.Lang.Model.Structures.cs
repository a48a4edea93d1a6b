// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Model.Structures): only the members the parts call.
namespace Siemens.Welrator.Lang.Model.Structures
{
    public partial class BlockInterfaceContainerBase
    {
        public const string FullName = "Siemens.Welrator.Lang.Model.Structures.BlockInterfaceContainerBase";
    }

    public partial interface IInterfaceLibraryData
    {
        string Version { get; set; }
        string PartName { get; set; }
    }

    public partial interface IRelationInfoCollection : System.Collections.Generic.IEnumerable<global::Siemens.Welrator.Lang.PLInternal.BlockInterface.IRelationInfo>
    {
    }

    public partial interface ITimestampData
    {
        dynamic StructureModified { get; set; }
        global::System.DateTime InterfaceModified { get; set; }
    }

    public partial class TargetData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId InverseTarget = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(3212);
    }

}
