// Missing own types (Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem
{
    public partial interface IPartInformationNode
    {
    }

}
