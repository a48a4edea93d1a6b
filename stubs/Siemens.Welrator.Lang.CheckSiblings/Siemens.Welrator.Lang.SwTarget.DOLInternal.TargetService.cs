// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.SwTarget.DOLInternal.TargetService): only the members the parts call.
namespace Siemens.Welrator.Lang.SwTarget.DOLInternal.TargetService
{
    public partial interface ISwTargetService
    {
        global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.ISwTarget> Targets { get; }
    }

}
