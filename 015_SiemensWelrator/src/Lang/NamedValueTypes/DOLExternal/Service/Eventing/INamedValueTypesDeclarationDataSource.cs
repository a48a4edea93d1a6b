// Own types of the part (Siemens.Welrator.Lang.NamedValueTypes.DOLExternal.Service.Eventing): only the members the parts call.
namespace Siemens.Welrator.Lang.NamedValueTypes.DOLExternal.Service.Eventing
{
    public partial interface INamedValueTypesDeclarationDataSource
    {
        global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.Lang.Toolbox.DotNet.Event.DeclarationData> GetDeclarationDatas();
    }

}
