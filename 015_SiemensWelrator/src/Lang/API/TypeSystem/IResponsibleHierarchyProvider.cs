// Own types of the part (Siemens.Welrator.Lang.API.TypeSystem): only the members the parts call.
namespace Siemens.Welrator.Lang.API.TypeSystem
{
    public partial interface IResponsibleHierarchyProvider
    {
    }

}
