using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.Es2rt.Frame.DownloadSupport;
using Siemens.Welrator.Hmi.Utah.Device;

namespace Siemens.Welrator.Hmi.Transfer.Security
{
	/// <summary>
	/// Provide password to encrypt download data with private key
	/// </summary>
	internal interface ICertificatePrivateKeyProvider
	{
		/// <summary>
		/// Provide password to encrypt download data with private key
		/// </summary>
		string GetCertificatePrivateKey(IHmiDevice hmiDevice, IEs2rtDownloadProvider downloadProvider, IWorkingContext workingContext);
	}
}
