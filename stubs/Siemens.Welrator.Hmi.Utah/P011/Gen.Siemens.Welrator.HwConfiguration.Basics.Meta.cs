// Stand-in (generated from the callers in part 011): Siemens.Welrator.HwConfiguration.Basics.Meta, only the members part 011 uses.
namespace Siemens.Welrator.HwConfiguration.Basics.Meta
{
    public partial class CardReaderNotActiveException
    {
    }
    public partial class FileIOHandler
    {
        public static global::Siemens.Welrator.HwConfiguration.Basics.Meta.FileIOResult Execute(global::System.Action arg0) { return default; }
    }
    public partial class FileIOResult
    {
        public virtual bool Success { get; set; }
        public virtual void SetErrorState(object userAbortAction) { }
        public virtual global::Siemens.Welrator.HwConfiguration.Basics.Meta.FileHandlingErrorType ErrorType { get; set; }
    }
    public partial interface IComponentRelationInfo
    {
        global::System.Collections.Generic.List<object> Name { get; }
        global::System.Collections.Generic.IList<global::Siemens.Welrator.HwConfiguration.Basics.Meta.IRelatedConfigObjectTypeInfo> RelatedConfigObjectTypes { get; }
    }
    public partial interface IConfigObjectTypeInfo
    {
        bool GetTypeAttributeAsString(string arg0, out string fwVersion);
        global::System.Collections.Generic.IList<global::Siemens.Welrator.HwConfiguration.Basics.Meta.IComponentRelationInfo> ComponentRelations { get; }
    }
    public partial interface IRelatedConfigObjectTypeInfo
    {
        global::Siemens.Welrator.HwConfiguration.Basics.Meta.IConfigObjectTypeInfo RelatedConfigObjectType { get; }
    }
    public partial class ObjectDeletedException
    {
    }
}
