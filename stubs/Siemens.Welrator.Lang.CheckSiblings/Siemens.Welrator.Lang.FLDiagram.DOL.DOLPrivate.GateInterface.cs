// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.FLDiagram.DOL.DOLPrivate.GateInterface): only the members the parts call.
namespace Siemens.Welrator.Lang.FLDiagram.DOL.DOLPrivate.GateInterface
{
    public partial interface IFLDPart
    {
        dynamic AccessHelper { get; set; }
        bool DisableENO { get; set; }
        dynamic Gate { get; set; }
    }

}
