// Own types of the part (Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Service): only the members the parts call.
namespace Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Service
{
    public partial interface INamedValueTypesSource
    {
        void Load();
        void Shutdown();
    }

}
