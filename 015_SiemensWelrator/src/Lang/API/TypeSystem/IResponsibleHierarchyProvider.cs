// Missing own types (Siemens.Welrator.Lang.API.TypeSystem): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.API.TypeSystem
{
    public partial interface IResponsibleHierarchyProvider
    {
    }

}
