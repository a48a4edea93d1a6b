// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.FLDiagram.DOL.DOLPrivate.FLDInterface): only the members the parts call.
namespace Siemens.Welrator.Lang.FLDiagram.DOL.DOLPrivate.FLDInterface
{
    public partial interface IFLDNet
    {
        dynamic Serialization { get; set; }
        dynamic Dependency { get; set; }
        global::System.Collections.Generic.IDictionary<int, IFLDReference> References { get; }
        global::System.Collections.Generic.IDictionary<int, global::Siemens.Welrator.Lang.FLDiagram.DOL.PlusGenerator.Extension.IFLDWire> Wires { get; }
        global::System.Collections.Generic.IDictionary<int, global::Siemens.Welrator.Lang.FLDiagram.DOL.DOLPrivate.GateInterface.IFLDPart> Parts { get; }
    }

    public partial interface IFLDReference
    {
        dynamic Ident { get; set; }
        dynamic GetPart();
        dynamic GetPartPin();
    }

}
