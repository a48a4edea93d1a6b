// Stand-in: Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport
{
    public partial class DownloadTaskManagerBase
    {
    }
}
