// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.FLDiagram.DOL.Consistency): only the members the parts call.
namespace Siemens.Welrator.Lang.FLDiagram.DOL.Consistency
{
    public partial interface ISclLogicInstance
    {
        void Release();
        dynamic Tree { get; set; }
    }

}
