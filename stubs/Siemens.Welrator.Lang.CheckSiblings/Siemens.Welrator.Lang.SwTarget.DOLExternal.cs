// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.SwTarget.DOLExternal): only the members the parts call.
namespace Siemens.Welrator.Lang.SwTarget.DOLExternal
{
    public partial interface ITargetInfoCache
    {
        dynamic GetTargetInfoContainer(object coreObject);
    }

}
