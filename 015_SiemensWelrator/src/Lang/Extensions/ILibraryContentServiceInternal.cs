// Own types of the part (Siemens.Welrator.Lang.Extensions): only the members the parts call.
namespace Siemens.Welrator.Lang.Extensions
{
    public partial interface ILibraryContentServiceInternal
    {
        global::System.Guid GetVersionGuid(global::System.Guid typeGuid, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
    }

}
