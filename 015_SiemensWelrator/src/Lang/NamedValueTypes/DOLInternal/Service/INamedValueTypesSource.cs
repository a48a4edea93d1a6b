// Missing own types (Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Service): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Service
{
    public partial interface INamedValueTypesSource
    {
        void Load();
        void Shutdown();
    }

}
