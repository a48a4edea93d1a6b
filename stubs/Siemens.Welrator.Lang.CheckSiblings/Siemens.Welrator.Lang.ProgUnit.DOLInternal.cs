// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.ProgUnit.DOLInternal): only the members the parts call.
namespace Siemens.Welrator.Lang.ProgUnit.DOLInternal
{
    public partial interface ISplSwUnitCodeElement
    {
        global::Siemens.Automation.DomainServices.ProgUnit.ISplSwUnit Unit { get; set; }
        global::Siemens.Automation.ObjectFrame.ICoreObject CoreObject { get; set; }
        dynamic Manager { get; set; }
        string Name { get; set; }
    }

}
