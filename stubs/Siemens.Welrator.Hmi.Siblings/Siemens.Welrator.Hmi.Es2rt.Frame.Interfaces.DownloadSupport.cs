// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport
{
    public partial class DownloadTaskManagerBase
    {
    }
}
