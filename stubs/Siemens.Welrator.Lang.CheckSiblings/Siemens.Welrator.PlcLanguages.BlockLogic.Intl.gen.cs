// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.BlockLogic.Intl): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.BlockLogic.Intl
{
    public partial class BlockInterfaceContainer
    {
        public static dynamic TypeId { get; set; }
        public static dynamic CreateInstance(dynamic context, dynamic folder) { throw new System.NotImplementedException(); }
    }

    public partial class CoreText
    {
        public static dynamic FullName { get; set; }
        public static dynamic TypeId { get; set; }
    }

    public partial class GenericAccessMode
    {
    }

    public partial class GenericInterfaceMode
    {
    }

    public partial interface IAttributeSetInfo
    {
        dynamic Attributes { get; set; }
        string FullName { get; set; }
    }

    public partial class InterfaceCommentsPartData
    {
        public static dynamic TypeId { get; set; }
    }

    public partial class InterfacePartData
    {
        public static dynamic TypeId { get; set; }
    }

    public partial class InterfaceVersionRootData
    {
        public static dynamic UsedParts { get; set; }
    }

    public partial class OnlineCodeBlockData
    {
        public static dynamic FullName { get; set; }
    }

    public partial class OnlineUserTypeData
    {
        public static dynamic FullName { get; set; }
    }

}
