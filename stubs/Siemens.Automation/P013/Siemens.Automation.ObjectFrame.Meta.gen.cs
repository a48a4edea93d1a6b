// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.Meta): only the members the parts call. // stubgen
namespace Siemens.Automation.ObjectFrame.Meta
{
    public partial class Action
    {
    }

    public partial interface IMetaInfo
    {
        dynamic GetObjectType(object fullName);
        dynamic Packages { get; set; }
    }

    public partial interface IObjectTypeInfo
    {
        dynamic IsTypeOf(object fullName);
        dynamic Namespace { get; set; }
        bool IsAbstract { get; set; }
        string FullName { get; set; }
        object Name { get; set; }
    }

    public partial struct RelationId
    {
        public static dynamic InvalidId { get; set; }
    }

}
