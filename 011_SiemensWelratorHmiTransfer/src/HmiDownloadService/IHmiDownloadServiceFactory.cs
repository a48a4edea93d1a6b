using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.Hmi.Transfer.HmiDownloadService
{
    /// <summary>
    /// Provides the services for the single download phases
    /// </summary>
    internal interface IHmiDownloadServiceFactory
    {
        /// <summary>
        /// Service for the checks that run before the download.
        /// </summary>
        IHmiScsCheckBeforeDownload GetCheckBeforeDownloadService(ICommand command);

        /// <summary>
        /// Service that performs the transfer.
        /// </summary>
        IHmiScsDownload GetDownloadService(ICommand command);

        /// <summary>
        /// Service for the actions after the download.
        /// </summary>
        IHmiScsPostDownload GetPostDownloadService(ICommand command);
    }
}
