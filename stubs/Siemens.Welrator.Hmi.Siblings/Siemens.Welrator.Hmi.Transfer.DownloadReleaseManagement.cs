// Stand-in: Siemens.Welrator.Hmi.Transfer.DownloadReleaseManagement, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Transfer.DownloadReleaseManagement
{
    public partial class ScsToClassicReleaseManagementService
    {
        public ScsToClassicReleaseManagementService() { }
        public ScsToClassicReleaseManagementService(global::Siemens.Automation.OnlineAccess.OnlineInterface.INode context, object arg1, object arg2) { }
    }
}
