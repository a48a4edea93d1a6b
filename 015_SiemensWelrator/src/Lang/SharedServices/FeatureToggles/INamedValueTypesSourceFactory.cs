// Own types of the part (Siemens.Welrator.Lang.SharedServices.FeatureToggles): only the members the parts call.
namespace Siemens.Welrator.Lang.SharedServices.FeatureToggles
{
    public partial interface INamedValueTypesSourceFactory
    {
        global::Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Service.INamedValueTypesSource CreateNamedValueTypesSource(global::Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.ISwTarget target);
    }

}
