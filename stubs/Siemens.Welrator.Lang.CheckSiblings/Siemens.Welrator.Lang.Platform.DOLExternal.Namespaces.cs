// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Platform.DOLExternal.Namespaces): only the members the parts call.
namespace Siemens.Welrator.Lang.Platform.DOLExternal.Namespaces
{
    public partial interface INamespaceEntity
    {
        void SetEntityName(string name);
    }

}
