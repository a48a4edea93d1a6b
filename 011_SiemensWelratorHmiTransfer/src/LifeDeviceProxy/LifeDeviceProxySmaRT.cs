/*
 * Checks whether a SmaRT transfer setting can reach a panel and reads the panel's device info.
 * FILE mode only validates the path, and several other modes are rejected without any device
 * contact. For the remaining modes, IsValidTransferSetting writes a GetDeviceInfo request into a
 * temp file with CreateConfigFile and runs it through SmartTransferProxy.TryTransfer. It then
 * parses the answer file that the request names to get the protocol and the panel model. The
 * request file must exist before TryTransfer runs, because that call is given its path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml.XPath;
using Siemens.Automation.Basics.Xml;
using Siemens.Welrator.Hmi.Transfer.OamCustom;

namespace Siemens.Welrator.Hmi.Transfer.LifeDeviceProxy
{
	public class LifeDeviceProxySmaRT : LifeDeviceProxy
	{
		/// <summary>
		/// Created in the constructor and replaceable through the internal setter;
		/// IsValidTransferSetting attaches its handlers to whichever instance is set when it runs.
		/// </summary>
		SmartTransferProxy m_smartTransferProxy;

		#region Properties
		/// <summary>
		/// Sets the Smart proxy
		/// </summary>
		internal SmartTransferProxy SmartTransferProxy
		{
			set { m_smartTransferProxy = value; }
		}
		#endregion

		internal LifeDeviceProxySmaRT(ConnectionParameterContainer connectionParameter)
			: base(connectionParameter)
		{
			m_smartTransferProxy = new SmartTransferProxy();
		}

		#region Select and Ping
		/// <summary>
		/// Get the panel information with a smart transfer request
		/// </summary>
		/// <param name="info">will contain the panel information</param>
		/// <returns>true, if the panel information could be read, else false</returns>
		public override bool IsValidTransferSetting(out LifeDeviceInfo info)
		{
			info = null;
			// FILE mode contacts no device: the result depends only on FilePath being present and
			// passing PathValidator, and info stays null.
			if (ConnectionParameter.HasParameter("TransferMode") && ConnectionParameter.GetParameter("TransferMode").Equals("FILE"))
			{
				return ConnectionParameter.HasParameter("FilePath") && PathValidator.IsValid(ConnectionParameter.GetParameter("FilePath"));
			}

			// These modes are not served by this proxy, so the check fails at once and info stays
			// null.
			if (ConnectionParameter.HasParameter("TransferMode")
				&& (ConnectionParameter.GetParameter("TransferMode").Equals("S7ETHERNET")
				|| ConnectionParameter.GetParameter("TransferMode").Equals("S7USB")
				|| ConnectionParameter.GetParameter("TransferMode").Equals("HTTP")
				|| ConnectionParameter.GetParameter("TransferMode").Equals("USB")
				|| ConnectionParameter.GetParameter("TransferMode").Equals("SERIAL_VIARS232_PPIMULTI-MASTERCABLE_")))
			{
				return false;
			}
			if (!ConnectionParameter.HasParameter("DeviceMappingFolderPath") || !ConnectionParameter.HasParameter("TransferDllPath"))
			{
				return false;
			}

			// GetTempFileName creates both files on disk, empty; transferFile receives the request
			// and resultFile is named in it as AnswerFile.
			string transferFile = Path.GetTempFileName();
			string resultFile = Path.GetTempFileName();
			string devMapFolder = ConnectionParameter.GetParameter("DeviceMappingFolderPath");
			string transferDllPath = ConnectionParameter.GetParameter("TransferDllPath");
			// check folder path and dll path
			if (!Directory.Exists(devMapFolder))
			{
				// Both temp files already exist at this point, so each early exit removes them.
				File.Delete(transferFile);
				File.Delete(resultFile);
				return false;
			}
			if (!File.Exists(transferDllPath))
			{
				File.Delete(transferFile);
				File.Delete(resultFile);
				return false;
			}

			this.CreateConfigFile(devMapFolder, resultFile, transferFile);
			bool finished = false;
			// Both delegates capture the local finished flag: TryTransfer is given this handler,
			// which polls every 10 ms until the TransferFinished handler sets the flag.
			WaitForJobHandler waitHandler = delegate
			{
				while (!finished)
				{
					Thread.Sleep(10);
				}
			};
			// These handlers are added with += on each call, so repeated checks on one instance
			// keep adding them. Progress, text and animation are ignored, and message boxes are
			// answered with their default button so nothing waits for a user.
			m_smartTransferProxy.TransferFinished += delegate() { finished = true; };
			m_smartTransferProxy.NewProgressValue += delegate(int progress) { };
			m_smartTransferProxy.NewProgressText += delegate(string text, bool showInLog) { };
			m_smartTransferProxy.NewMessageBox = delegate(string szMessage, string szCaption, enTrCeResult lastError, int type, int defaultBtn) { return defaultBtn; };
			m_smartTransferProxy.NewAnimation += delegate(TAnimation anim) { };

			uint ret = m_smartTransferProxy.TryTransfer(transferFile, 1, waitHandler, transferDllPath);
			bool valid = false;
			string transferProtokol = String.Empty;
			string model = string.Empty;
			// Only a return value of 0 counts as success; otherwise model and protocol stay empty,
			// but info is still built.
			if (ret == 0)
			{
				valid = true;
				SecureXmlDocument doc = new SecureXmlDocument();
				doc.Load(resultFile);
				// The node must exist. For example, "Build Version : X1_2" becomes "X1_2", then
				// ["X1","2"], and Remove(0,1) yields "1"; any part count other than 2 leaves the
				// protocol empty.
				string[] strProtokol = doc.SelectSingleNode("/TransferInfo/Result[@OutputText]/@OutputText[starts-with(.,'Build Version')]")
										 .Value.Replace("Build Version : ", "").Split(new Char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
				if (strProtokol.Length == 2)
				{
					transferProtokol = strProtokol[0].Remove(0, 1);
				}
				// The model is the text after the "Panel:  " prefix, which has two spaces.
				model = doc.SelectSingleNode("/TransferInfo/Result[@OutputText]/@OutputText[starts-with(.,'Panel')]").Value.Replace("Panel:  ", "");
			}
			File.Delete(transferFile);
			File.Delete(resultFile);
			if (!ConnectionParameter.HasParameter("DeviceType"))
			{
				throw new InvalidOperationException("No device type!");
			}
			// info is returned even when valid is false, holding empty model and protocol strings.
			info = new LifeDeviceInfo(model, transferProtokol);
			return valid;
		}

		/// <summary>
		/// Writes the request as UTF-16 XML. It throws InvalidOperationException when a parameter
		/// needed for the mode is missing or the mode is not ETHERNET, MPI or one of the three
		/// SERIAL variants. Each mode case also closes the Datastore element.
		/// </summary>
		void CreateConfigFile(String devMapFolder, String resultFile, String transferFile)
		{
			StringBuilder xmlConfig = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-16\"?>");
			xmlConfig.AppendLine("<TransferInfo>");
			xmlConfig.AppendLine("<Version CurDocVer=\"1\" MinParVer=\"0\" />");
			xmlConfig.AppendLine("<Datastore");
			xmlConfig.AppendLine("\tUiLanguage=\"1033\"");
			xmlConfig.AppendLine("\tIgnoreWrongDevice=\"true\" ");
			xmlConfig.AppendLine("\tAnswerFile=\"" + resultFile + "\" ");
			if (!ConnectionParameter.HasParameter("DeviceType"))
			{
				throw new InvalidOperationException("No device type!");
			}
			xmlConfig.AppendLine("\tDeviceType=\"" + ConnectionParameter.GetParameter("DeviceType") + "\" ");
			xmlConfig.AppendLine("\tDeviceDependedConfigFilePath=\"" + devMapFolder + "\" ");
			xmlConfig.AppendLine("\tDeleteData=\"false\" ");

			xmlConfig.AppendLine("\tAction=\"GetDeviceInfo\" ");
			if (!ConnectionParameter.HasParameter("TransferMode"))
			{
				throw new InvalidOperationException("No transfer mode!");
			}
			xmlConfig.Append("\tInterfacetype=\"");
			switch (ConnectionParameter.GetParameter("TransferMode"))
			{
				case "ETHERNET":
					xmlConfig.AppendLine("ETHERNET\" ");
					if (!ConnectionParameter.HasParameter("PcNameOrIp"))
					{
						throw new InvalidOperationException("No transfer mode!");
					}

					xmlConfig.AppendLine("\tInterfaceParam1=\"" + ConnectionParameter.GetParameter("PcNameOrIp") + "\" ");
					xmlConfig.AppendLine("\tInterfaceParam2=\"08-00-00-00-00-00\" />");
					break;
				case "MPI":
					xmlConfig.AppendLine("MPI\" ");
					if (!ConnectionParameter.HasParameter("MpiAddress"))
					{
						throw new InvalidOperationException("No transfer mode!");
					}

					xmlConfig.AppendLine("\tInterfaceParam1=\"" + ConnectionParameter.GetParameter("MpiAddress") + "\" ");
					if (!ConnectionParameter.HasParameter("LogDevice"))
					{
						throw new InvalidOperationException("No transfer mode!");
					}

					xmlConfig.AppendLine("\tLogDevice=\"" + ConnectionParameter.GetParameter("LogDevice") + "\" />");
					break;
				case "SERIAL":
				// The serial-cable variant is written as plain SERIAL, with the same port and baud
				// parameters.
				case "SERIAL_VIASERIAL-PPICABLE_":
					xmlConfig.AppendLine("SERIAL\" ");

					if (!ConnectionParameter.HasParameter("SerialPort"))
					{
						throw new InvalidOperationException("No transfer mode!");
					}

					xmlConfig.AppendLine("\tInterfaceParam1=\"" + ConnectionParameter.GetParameter("SerialPort") + "\" ");
					if (!ConnectionParameter.HasParameter("SerialBaudRate"))
					{
						throw new InvalidOperationException("No transfer mode!");
					}

					xmlConfig.AppendLine("\tInterfaceParam2=\"" + ConnectionParameter.GetParameter("SerialBaudRate") + "\" />");
					break;
				// The USB cable variant writes only its interface type, with no interface
				// parameters.
				case "SERIAL_VIAUSB-PPICABLE_":
					xmlConfig.AppendLine("SERIAL_VIAUSB-PPICABLE_\" ");
					xmlConfig.AppendLine("/>");
					break;
				default:
					throw new InvalidOperationException("Invalid transfer mode!");
			}
			xmlConfig.AppendLine("</TransferInfo>");

			// Encoding.Unicode matches the utf-16 declaration, and FileMode.Create overwrites the
			// empty temp file.
			StreamWriter tfr = new StreamWriter(File.Open(transferFile, FileMode.Create), Encoding.Unicode);
			tfr.Write(xmlConfig);
			tfr.Flush();
			tfr.Close();
		}
		#endregion
	}
}
