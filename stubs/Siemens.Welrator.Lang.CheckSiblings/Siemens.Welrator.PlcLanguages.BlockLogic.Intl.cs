// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.BlockLogic.Intl): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.BlockLogic.Intl
{
    public partial class BlockInterfaceContainer
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3004);
        public static dynamic CreateInstance(dynamic context, dynamic folder) { throw new System.NotImplementedException(); }
    }

    public partial class CoreText
    {
        public const string FullName = "Siemens.Welrator.PlcLanguages.BlockLogic.Intl.CoreText";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3001);
    }

    public partial class GenericAccessMode
    {
    }

    public partial class GenericInterfaceMode
    {
    }

    public partial class InterfaceCommentsPartData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3003);
    }

    public partial class InterfacePartData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3002);
    }

    public partial class InterfaceVersionRootData
    {
        public static dynamic UsedParts { get; set; }
    }

    public partial class OnlineCodeBlockData
    {
        public const string FullName = "Siemens.Welrator.PlcLanguages.BlockLogic.Intl.OnlineCodeBlockData";
    }

    public partial class OnlineUserTypeData
    {
        public const string FullName = "Siemens.Welrator.PlcLanguages.BlockLogic.Intl.OnlineUserTypeData";
    }

}
