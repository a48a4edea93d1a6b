// Missing own types (Siemens.Welrator.Lang.SharedServices.FeatureToggles): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.SharedServices.FeatureToggles
{
    public partial interface INamedValueTypesSourceFactory
    {
        global::Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Service.INamedValueTypesSource CreateNamedValueTypesSource(global::Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget.ISwTarget target);
    }

}
