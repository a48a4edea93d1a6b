// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget): only the members the parts call.
namespace Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget
{
    public partial interface ISwTarget
    {
        dynamic Name { get; set; }
        object Id { get; set; }
    }

}
