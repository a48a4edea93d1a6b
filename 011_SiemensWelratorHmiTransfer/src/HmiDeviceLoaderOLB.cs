/*
 * Abstract base for OLB-based device loaders that adds two lazily created helpers: a download
 * provider obtained from the ES2RT download service for this loader's device, and a certificate
 * private key provider. CleanUp releases the download provider before the base class clears the
 * working context.
 */
using JetBrains.Annotations;
using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.Es2rt.Frame.DownloadSupport;
using Siemens.Welrator.Hmi.Utah.Device;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Base class of all HMI device loader implementations which are OLB based.
    /// </summary>
    abstract internal class HmiDeviceLoaderOLB : HmiDeviceLoader
    {
        private Security.ICertificatePrivateKeyProvider m_certificatePrivateKeyProvider;
        private IEs2rtDownloadProvider                  m_DownloadProvider;

        public HmiDeviceLoaderOLB ([NotNull] IHmiDevice device, [NotNull] IWorkingContext workingContext) : base(device, workingContext)
        {
        }

        /// <summary>
        /// Cleanup by calling base class methods.
        /// </summary>
        public override void CleanUp()
        {
            // Reading the property here creates the provider if none exists yet, which needs the
            // working context, so base.CleanUp, which nulls it, must run afterwards.
            if (null != DownloadProvider)
                DownloadProvider.CleanUp();

            base.CleanUp();
        }

        /// <summary>
        /// the IHmiDownloadProvider of the ES2RT frame.
        /// </summary>
        protected IEs2rtDownloadProvider DownloadProvider
        {
            get
            {
                if (null == m_DownloadProvider)
                {
                    IEs2rtDownloadService es2rtDownloadService = Es2rtDownloadService;
                    // If the service could not be loaded, the field stays null, the property
                    // returns null, and creation is retried on the next access.
                    if (null != es2rtDownloadService)
                    {
                        m_DownloadProvider = es2rtDownloadService.CreateDownloadProvider(Device);
                    }
                }
                return m_DownloadProvider;
            }
        }

        /// <summary>
        /// The certificate private key provider.
        /// </summary>
        protected Security.ICertificatePrivateKeyProvider CertificatePrivateKeyProvider
        {
            get
            {
                if (null == m_certificatePrivateKeyProvider)
                {
                    // Created on first access and reused for this loader's lifetime.
                    m_certificatePrivateKeyProvider = new Security.CertificatePrivateKeyProvider();
                }
                return m_certificatePrivateKeyProvider;
            }
        }
    }
}
