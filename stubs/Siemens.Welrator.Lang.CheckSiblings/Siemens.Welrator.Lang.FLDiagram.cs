// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.FLDiagram): only the members the parts call.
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
        IGlobalAccessMember GetMember();
    }

    /// <summary>The member a global access addresses, with its sub-members.</summary>
    public partial interface IGlobalAccessMember
    {
        string Name { get; }
        global::System.Collections.Generic.IEnumerable<IGlobalAccessMember> Children { get; }
        dynamic MemoryLayout { get; }
    }

    public partial interface ISCLNode
    {
        dynamic Symbol { get; }
    }

    public partial class Net : global::Siemens.Welrator.Lang.FLDiagram.DOL.DOLPrivate.FLDInterface.IFLDNet
    {
        public Net(object compileUnit, global::Siemens.Welrator.Lang.Model.Blocks.ProgrammingLanguage programmingLanguage, object arg2, object arg3) { }
        public dynamic Serialization { get; set; }
        public dynamic Dependency { get; set; }
        public global::System.Collections.Generic.IDictionary<int, global::Siemens.Welrator.Lang.FLDiagram.DOL.DOLPrivate.FLDInterface.IFLDReference> References { get; } = new global::System.Collections.Generic.Dictionary<int, global::Siemens.Welrator.Lang.FLDiagram.DOL.DOLPrivate.FLDInterface.IFLDReference>();
        public global::System.Collections.Generic.IDictionary<int, global::Siemens.Welrator.Lang.FLDiagram.DOL.PlusGenerator.Extension.IFLDWire> Wires { get; } = new global::System.Collections.Generic.Dictionary<int, global::Siemens.Welrator.Lang.FLDiagram.DOL.PlusGenerator.Extension.IFLDWire>();
        public global::System.Collections.Generic.IDictionary<int, global::Siemens.Welrator.Lang.FLDiagram.DOL.DOLPrivate.GateInterface.IFLDPart> Parts { get; } = new global::System.Collections.Generic.Dictionary<int, global::Siemens.Welrator.Lang.FLDiagram.DOL.DOLPrivate.GateInterface.IFLDPart>();
    }

    public partial class SCLInstanceProvider
    {
        public static global::Siemens.Welrator.Lang.FLDiagram.DOL.Consistency.ISclLogicInstance CreateSclLogicInstance(object compileUnit, bool arg1, bool arg2) { throw new System.NotImplementedException(); }
    }

}
