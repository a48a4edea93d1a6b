// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.FLDiagram): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.FLDiagram
{
    public partial class GateTypeInternal
    {
        public static dynamic INC_BIT { get; set; }
        public static dynamic INC_WORD { get; set; }
        public static dynamic SETBF { get; set; }
        public static dynamic RESETBF { get; set; }
    }

    public partial interface IGlobalAccess
    {
        int DBNumber { get; set; }
        string Display();
        dynamic HasIndex { get; set; }
        uint? GetFixedTotalOffset();
        dynamic Type { get; set; }
        dynamic GetMember();
    }

    public partial interface ISCLNode
    {
    }

    public partial class Net : global::Siemens.Welrator.Lang.FLDiagram.DOL.DOLPrivate.FLDInterface.IFLDNet
    {
        public Net(object compileUnit, global::Siemens.Welrator.Lang.Model.Blocks.ProgrammingLanguage programmingLanguage, object arg2, object arg3) { }
        public dynamic Serialization { get; set; }
        public dynamic Dependency { get; set; }
        public dynamic References { get; set; }
        public dynamic Wires { get; set; }
        public dynamic Parts { get; set; }
    }

    public partial class SCLInstanceProvider
    {
        public static global::Siemens.Welrator.Lang.FLDiagram.DOL.Consistency.ISclLogicInstance CreateSclLogicInstance(object compileUnit, bool arg1, bool arg2) { throw new System.NotImplementedException(); }
    }

}
