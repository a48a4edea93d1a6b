// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.ModelAccess.Blocks): only the members the parts call.
namespace Siemens.Welrator.Lang.ModelAccess.Blocks
{
    public partial interface IActionContext
    {
        dynamic GetConsistencyCheckNetworkCache(object compileUnit);
    }

}
