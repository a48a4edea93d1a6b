// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident
{
    public partial interface IIdent
    {
        int RefId { get; set; }
    }

}
