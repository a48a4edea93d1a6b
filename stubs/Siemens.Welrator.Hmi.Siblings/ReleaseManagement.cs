// Stand-in for the release management of the newer devices (sibling assembly): plain, the device's runtime counts as matching.
namespace Siemens.Welrator.Hmi.Transfer.DownloadReleaseManagement
{
    public partial class ScsToClassicReleaseManagementService
    {
        /// <summary>True: the stand-in has no versions that could differ.</summary>
        public virtual bool CheckReleaseManagement()
        {
            return true;
        }
    }
}
