// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.Meta): only the members the parts call.
namespace Siemens.Automation.ObjectFrame.Meta
{
    public partial class Action
    {
    }

    public partial interface IMetaInfo
    {
        IObjectTypeInfo GetObjectType(object fullName);
        dynamic Packages { get; set; }
    }

    /// <summary>An attribute set a model type declares: its full name and the infos of its attributes by name.</summary>
    public partial interface IAttributeSetInfo
    {
        string FullName { get; }
        dynamic Attributes { get; }
    }

    public partial interface IObjectTypeInfo
    {
        dynamic IsTypeOf(object fullName);
        dynamic Namespace { get; set; }
        bool IsAbstract { get; set; }
        string FullName { get; set; }
        string Name { get; set; }
        dynamic AttributeSets { get; }
        dynamic GetRelations(object relationType);
    }

    public partial struct RelationId
    {
        public static dynamic InvalidId { get; set; }
    }

}
