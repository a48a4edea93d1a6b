// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Model.Libraries): only the members the parts call.
namespace Siemens.Welrator.Lang.Model.Libraries
{
    public partial class CodeBlockDataByCopyTypeObject
    {
        public const string FullName = "Siemens.Welrator.Lang.Model.Libraries.CodeBlockDataByCopyTypeObject";
        public static dynamic TypeObjectToVersionObject { get; set; } = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1018); // a library type's versions
    }

    public partial class CodeBlockDataByCopyVersionObject
    {
        public const string FullName = "Siemens.Welrator.Lang.Model.Libraries.CodeBlockDataByCopyVersionObject";
        public static global::Siemens.Automation.ObjectFrame.Meta.RelationId IsTypeOf { get; set; } = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1019); // a version's instances
    }

    public enum CoreLibObjectState
    {
        Neutral,
        Final,
        Released,
    }

    public partial class DeviceData
    {
        public const string FullName = "Siemens.Welrator.Lang.Model.Libraries.DeviceData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId DeviceItems = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(2101);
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

    /// <summary>The model type of an instruction profile of a project.</summary>
    public static partial class InstructionProfileData
    {
        public const string FullName = "Siemens.Welrator.Lang.Model.Libraries.InstructionProfileData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3102);
    }

    public partial interface IProjectCompatibilityFeatureSet
    {
        global::System.Version ProjectVersion();
    }

    public partial class UserTypeDataByCopyTypeObject
    {
        public const string FullName = "Siemens.Welrator.Lang.Model.Libraries.UserTypeDataByCopyTypeObject";
        public static dynamic TypeObjectToVersionObject { get; set; } = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1018); // a library type's versions
    }

    public partial class UserTypeDataByCopyVersionObject
    {
        public const string FullName = "Siemens.Welrator.Lang.Model.Libraries.UserTypeDataByCopyVersionObject";
        public static global::Siemens.Automation.ObjectFrame.Meta.RelationId IsTypeOf { get; set; } = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1019); // a version's instances
    }

}
