// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.FLDiagram.DOL.PlusGenerator.Extension): only the members the parts call.
namespace Siemens.Welrator.Lang.FLDiagram.DOL.PlusGenerator.Extension
{
    public partial interface IFLDWire
    {
        global::Siemens.Welrator.Lang.FLDiagram.DOL.DOLPrivate.FLDInterface.IFLDReference GetReference();
    }

}
