// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.PLInternal.ServiceDependencies): only the members the parts call.
namespace Siemens.Welrator.Lang.PLInternal.ServiceDependencies
{
    public partial interface IPackageInfo
    {
        string Name { get; set; }
    }

}
