// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Model.Idents): only the members the parts call.
namespace Siemens.Welrator.Lang.Model.Idents
{
    public partial class IdentBaseData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3011);
    }

    public partial class IdentContainerData
    {
        public static global::Siemens.Automation.ObjectFrame.Meta.RelationId IdentCoreObjects { get; set; }
        public const string FullName = "Siemens.Welrator.Lang.Model.Idents.IdentContainerData";
        public static global::Siemens.Automation.ObjectFrame.Meta.RelationId CoreObject2IdentContainer { get; set; }
    }

    public partial interface IGenericInterfaceData
    {
        global::Siemens.Welrator.Lang.Model.Blocks.CoreXmlBlob PLCArray { get; set; }
        global::Siemens.Welrator.Lang.Toolbox.ArrayOfTemplateParameter TemplateParameter { get; set; }
        dynamic LibParameter { get; set; }
        dynamic InstanceDefaultName { get; set; }
        dynamic InstanceGlobal { get; set; }
        dynamic InstanceLocal { get; set; }
        dynamic InstanceType { get; set; }
        dynamic Version { get; set; }
    }

    public partial class TemplatePos
    {
        public static dynamic Instance { get; set; }
        public static dynamic OutputInstance { get; set; }
        public static dynamic Source { get; set; }
        public static dynamic Dest { get; set; }
    }

    public partial class TemplateType
    {
        public static dynamic Cardinality { get; set; }
        public static dynamic Data { get; set; }
        public static dynamic Type { get; set; }
    }

}
