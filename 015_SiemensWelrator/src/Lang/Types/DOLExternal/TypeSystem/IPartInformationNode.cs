// Own types of the part (Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem): only the members the parts call.
namespace Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem
{
    public partial interface IPartInformationNode
    {
    }

}
