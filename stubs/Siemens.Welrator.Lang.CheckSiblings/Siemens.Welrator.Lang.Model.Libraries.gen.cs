// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Model.Libraries): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Model.Libraries
{
    public partial class CodeBlockDataByCopyTypeObject
    {
        public static object FullName { get; set; }
        public static dynamic TypeObjectToVersionObject { get; set; }
    }

    public partial class CodeBlockDataByCopyVersionObject
    {
        public static object FullName { get; set; }
        public static global::Siemens.Automation.ObjectFrame.Meta.RelationId IsTypeOf { get; set; }
    }

    public enum CoreLibObjectState
    {
        Neutral,
        Final,
        Released,
    }

    public partial class DeviceData
    {
        public static dynamic FullName { get; set; }
        public static dynamic DeviceItems { get; set; }
    }

    public partial interface IFeatureSetProvider
    {
        T GetFeatureSet<T>();
    }

    public partial interface IIecplWorkingContextScopeFacade
    {
        bool IsInsideLibraryEnvironment(global::Siemens.Automation.ObjectFrame.ICoreObject createdProfile);
    }

    public partial interface IInstructionProfileAttributes
    {
        bool Default { get; set; }
    }

    public partial interface IProjectCompatibilityFeatureSet
    {
        global::System.Version ProjectVersion();
    }

    public partial class UserTypeDataByCopyTypeObject
    {
        public static object FullName { get; set; }
        public static dynamic TypeObjectToVersionObject { get; set; }
    }

    public partial class UserTypeDataByCopyVersionObject
    {
        public static object FullName { get; set; }
        public static global::Siemens.Automation.ObjectFrame.Meta.RelationId IsTypeOf { get; set; }
    }

}
