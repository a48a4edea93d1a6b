// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.ProgUnit.DOLInternal): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.ProgUnit.DOLInternal
{
    public partial interface ISplSwUnitCodeElement
    {
        dynamic Unit { get; set; }
        dynamic CoreObject { get; set; }
        dynamic Manager { get; set; }
        dynamic Name { get; set; }
    }

}
