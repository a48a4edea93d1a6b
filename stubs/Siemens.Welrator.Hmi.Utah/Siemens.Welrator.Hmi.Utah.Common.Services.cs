// Stand-in: Siemens.Welrator.Hmi.Utah.Common.Services, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Utah.Common.Services
{
    public partial class GetLastCompileInfoResult
    {
        public virtual global::System.DateTime GetDateOfLastDownload() { return default; }
    }
    public partial interface IEs2rtBrokerInfoDlc
    {
        void UpdateLastDownloadInfo(global::Siemens.Automation.ObjectFrame.ICoreObject target, global::System.DateTime utcNow);
        global::Siemens.Welrator.Hmi.Utah.Common.Services.GetLastCompileInfoResult GetLastCompileInfo(object target);
    }
}
