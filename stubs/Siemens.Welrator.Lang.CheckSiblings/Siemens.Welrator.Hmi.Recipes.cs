// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Hmi.Recipes): only the members the parts call.
namespace Siemens.Welrator.Hmi.Recipes
{
    public enum ConflictResolution
    {
        None,
        Replace,
    }

}
