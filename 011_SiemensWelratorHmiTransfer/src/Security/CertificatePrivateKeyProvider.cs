using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.Es2rt.Frame.DownloadSupport;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Device.Dlc.Common;

namespace Siemens.Welrator.Hmi.Transfer.Security
{
	/// <summary>
	/// The private key of the device certificate for a secured transfer: the key that the device's property table holds;
	/// an empty key when the device has no certificate, so the transfer runs unsecured.
	/// </summary>
	internal class CertificatePrivateKeyProvider : ICertificatePrivateKeyProvider
	{
		internal const string CertificatePrivateKeyProperty = "Transfer_CertificatePrivateKey";

		public string GetCertificatePrivateKey(IHmiDevice hmiDevice, IEs2rtDownloadProvider downloadProvider, IWorkingContext workingContext)
		{
			if (hmiDevice == null)
			{
				throw new System.ArgumentNullException("hmiDevice");
			}
			string key = DlcCommon.GetPropertyValue(hmiDevice.CoreObject, CertificatePrivateKeyProperty) as string;
			return key ?? string.Empty;
		}
	}
}
