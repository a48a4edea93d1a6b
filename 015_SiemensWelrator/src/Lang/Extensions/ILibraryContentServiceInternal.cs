// Missing own types (Siemens.Welrator.Lang.Extensions): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Extensions
{
    public partial interface ILibraryContentServiceInternal
    {
        global::System.Guid GetVersionGuid(global::System.Guid typeGuid, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
    }

}
