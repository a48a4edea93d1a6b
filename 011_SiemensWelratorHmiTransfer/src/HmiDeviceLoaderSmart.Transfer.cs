using System.Threading;
using Siemens.Welrator.Hmi.Transfer.TransferProxies;

namespace Siemens.Welrator.Hmi.Transfer
{
	/// <summary>The transfer of the loader through the transfer DLL.</summary>
	internal partial class HmiDeviceLoaderSmart
	{
		/// <summary>
		/// Transfers through the panel family's transfer DLL: the proxy runs the transfer info file, this loader follows
		/// its progress, texts, questions and finish, and keeps the proxy's result.
		/// </summary>
		private void DoSmaRTDllTransfer()
		{
			SmartTransferProxy proxy = new SmartTransferProxy();
			TransferProxy = proxy;
			bool finished = false;
			proxy.NewMessageBox += OnNewMessageBox;
			proxy.NewProgressText += OnNewProgressText;
			proxy.NewProgressValue += OnNewProgressValue;
			proxy.TransferFinished += OnTransferFinished;
			proxy.TransferFinished += delegate() { finished = true; };
			ProcessStatus.ProcessStateChangedEvent += new ProcessStateEventHandler(OnProcessStateChangedEvent);
			try
			{
				WaitForJobHandler waitHandler = delegate
				{
					while (!finished)
					{
						Thread.Sleep(10);
					}
				};
				m_lastTransferResult = proxy.TryTransfer(m_transferInfoFile, 1, waitHandler, m_smartTransferDllPath);
			}
			finally
			{
				DisconnectFromProxy();
			}
		}
	}
}
