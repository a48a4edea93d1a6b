// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.FLDiagram.DOL.DOLPrivate.FLDInterface): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.FLDiagram.DOL.DOLPrivate.FLDInterface
{
    public partial interface IFLDNet
    {
        dynamic Serialization { get; set; }
        dynamic Dependency { get; set; }
        dynamic References { get; set; }
        dynamic Wires { get; set; }
        dynamic Parts { get; set; }
    }

    public partial interface IFLDReference
    {
        dynamic Ident { get; set; }
        dynamic GetPart();
        dynamic GetPartPin();
    }

}
