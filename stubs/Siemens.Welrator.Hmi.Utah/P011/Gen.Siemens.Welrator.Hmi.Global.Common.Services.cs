// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Global.Common.Services, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Global.Common.Services
{
    public partial class AppPaths
    {
        public static object Instance { get; set; }
    }
    public partial interface IDeviceFolderPaths
    {
        string GetIntermediateHmiDeviceFolder(object coreObject);
    }
    public partial interface IMessageOutputResult
    {
        object ConfirmationResult { get; }
    }
}
