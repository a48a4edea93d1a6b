using System;
using NcServices;

namespace TelriVio
{
	/// <summary>
	/// Program invocation: PI commands, binary PI commands, stop and PLC memory reset on the NC device.
	/// </summary>
	public partial class PiSvcWrapper
	{
		public PiSvcWrapper()
			: this("")
		{
		}

		public PiSvcWrapper(string server)
		{
			m_server = server ?? "";
		}

		private static void Check(string what, int ncError)
		{
			if (ncError != NcError.None)
			{
				int code = (int)DataSvcWrapper.ToCapError(ncError);
				throw new PiSvcException(what + ": " + SlCapHelper.getErrorText((SlCapErrorEnum)code), code);
			}
		}

		/// <summary>Runs a PI command: path, program instance, arguments and the PI service name last.</summary>
		public void Start(string[] args, int nTimeout, int nPriority)
		{
			Check("PI " + (args != null && args.Length > 0 ? args[args.Length - 1] : ""), NcDevice.Pi.Start(args));
		}

		public void StartBinary(string command, byte[] data, int nTimeout, int nPriority)
		{
			Check("PI " + command, NcDevice.Pi.StartBinary(command, data));
		}

		public void Stop(string command, int nTimeout, int nPriority)
		{
			Check("PI stop " + command, NcDevice.Pi.Stop(command));
		}

		public void PlcMemoryReset()
		{
			Check("PLC memory reset", NcDevice.Pi.PlcMemoryReset());
		}
	}

	/// <summary>
	/// Up- and download of files between this computer and the NC.
	/// </summary>
	public partial class DomainSvcWrapper
	{
		public DomainSvcWrapper()
		{
		}

		private static void Check(string path, int ncError)
		{
			if (ncError != NcError.None)
			{
				int code = (int)DataSvcWrapper.ToCapError(ncError);
				throw new DomainSvcException(path + ": " + SlCapHelper.getErrorText((SlCapErrorEnum)code), code);
			}
		}

		/// <summary>Loads a program file of this computer into the NC (destination as //NC/... or /_N_..._DIR/_N_...).</summary>
		public void DownloadNc(string srcPath, string destPath)
		{
			Download(srcPath, destPath);
		}

		public void UploadNc(string srcPath, string destPath)
		{
			Upload(srcPath, destPath);
		}

		public void Download(string srcPath, string destPath)
		{
			if (!System.IO.File.Exists(srcPath))
				throw new DomainSvcException(srcPath + ": file not found", (int)SlCapErrorEnum.SL_CAP_ERROR_UNKNOWN_VARIABLE);
			Check(destPath, NcDevice.Files.Put(destPath, System.IO.File.ReadAllBytes(srcPath)));
		}

		public void Upload(string srcPath, string destPath)
		{
			byte[] data;
			Check(srcPath, NcDevice.Files.Get(srcPath, out data));
			System.IO.File.WriteAllBytes(destPath, data);
		}
	}
}
