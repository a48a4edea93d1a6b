// Own types of the part (Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks): only the members the parts call.
namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks
{
    public partial class CompileUnitData
    {
        /// <summary>
        /// Dynamic and uninitialised: reads give null until a caller assigns a value.
        /// </summary>
        public static dynamic ElementComments { get; set; }
    }

    public partial class CoreEnum
    {
        /// <summary>
        /// Every call throws NotImplementedException.
        /// </summary>
        public dynamic GetValue() { throw new System.NotImplementedException(); }
    }

    public partial class DeviceItemData
    {
        /// <summary>
        /// FullName is the namespace followed by the class name; Parent4SourceData and
        /// TagCommentCategoryData follow the same rule.
        /// </summary>
        public const string FullName = "Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks.DeviceItemData";
    }

    public partial class GenericAccessMode
    {
        public static dynamic Read { get; set; }
    }

    public partial class GenericInterfaceMode
    {
        public static dynamic Typed { get; set; }
    }

    public partial interface ICompileUnitCommentData
    {
        /// <summary>
        /// Dynamic, so the type of the comment is checked only at run time.
        /// </summary>
        dynamic Comment { get; set; }
    }

    public partial class Parent4SourceData
    {
        public static dynamic Sources { get; set; }
        public const string FullName = "Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks.Parent4SourceData";
    }

    public partial class TagCommentCategoryData
    {
        public const string FullName = "Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks.TagCommentCategoryData";
    }

    public partial class TargetGroup
    {
        /// <summary>
        /// Like the other static dynamic properties here, it stays null until set.
        /// </summary>
        public static dynamic Application { get; set; }
    }

}
