using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;
using Siemens.Automation.Basics.FileService;
using System.Globalization;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
	/// <summary>
	/// Class that implements the parsing of the version signature of smart rt files.
	/// </summary>
	class SmaRTVersionParser : IFileParser
	{
		#region members
		private string m_supportedDevice;
		private string m_version;

		#endregion

		#region properties
		public string Version
		{
			get { return m_version; }
		}

		public string SupportedDevices
		{
			get { return m_supportedDevice; }
		}
		#endregion

		/// <summary>
		/// Initializes a new instance; the values are set later by the derived parsers.
		/// </summary>
		public SmaRTVersionParser()
		{}

		#region methods

		/// <summary>
		/// Looks in the file system for filenames matching the format with the opType, opFamily, opSubFamily and opAdditionalId given and adds them in order to the string returned in 'SupportedDevices'
		/// </summary>
		/// <param name="dwOpType">Type of CPU</param>
		/// <param name="dwOpFamily">Family of CPU</param>
		/// <param name="dwOpSubFamily">SubFamily of CPU</param>
		/// <param name="dwOpAdditionalId">AdditionalId of CPU</param>
		protected void SetSupportedDevices(uint dwOpType, uint dwOpFamily,
			uint dwOpSubFamily, uint dwOpAdditionalId)
		{
			// Keeps discovery order and is used to drop duplicate device names.
			List<string> foundDevices = new List<string>();
			string relativeDirectoryBasePath = "data\\hmi\\transfer";

			// Search all the device mapping files in all the categories of WinCC

			// First enumerate all directories in the TIA Portal
			IEnumerable<FilePath> dirs = FileServiceFacade.FileService.GetDirectories(FilePath.CreateFilePath(FileServiceStrategy.SearchInSideBySideUpdateContext, relativeDirectoryBasePath));

			// Secondly enumerate all files in that directory
			List<FilePath> files = new List<FilePath>();
			foreach (FilePath dir in dirs)
			{				
				files.AddRange(FileServiceFacade.FileService.GetFiles(dir, "DeviceMapping_*.xml"));
			}

			// Thirdly check every device mapping and if it contains something that was checked for, return it in the string.
			foreach (FilePath filePath in files)
			{
				if (FileServiceFacade.FileService.ExistsFile(filePath))
				{
					DeviceMapping devMapping = new DeviceMapping(FileServiceFacade.FileService.GetAbsolutePath(filePath));
					uint storedDec;

					// The first four characters of each id are stripped before hex parsing, so ids
					// shorter than four are skipped; for a four-character id the remainder is
					// empty and TryParse fails.
					if (devMapping.MyOpType.Length >= 4 
						&& devMapping.MyOpFamily.Length >= 4
						&& devMapping.MyOpSubFamily.Length >= 4
						&& devMapping.MyOpAddId.Length >= 4)
					{
						// Example: a stored id whose text after the first four characters is "1A"
						// parses as hex to 26 and matches dwOpType 26.
						bool opTypeMatches = UInt32.TryParse(devMapping.MyOpType.Remove(0, 4), NumberStyles.HexNumber, null, out storedDec) && storedDec  == dwOpType;
						bool opFamilyMatches = UInt32.TryParse(devMapping.MyOpFamily.Remove(0, 4), NumberStyles.HexNumber, null, out storedDec) && storedDec == dwOpFamily;
						bool opSubFamilyMatches = UInt32.TryParse(devMapping.MyOpSubFamily.Remove(0, 4), NumberStyles.HexNumber, null, out storedDec) && storedDec == dwOpSubFamily;
						bool opAdditionalIdMatches = UInt32.TryParse(devMapping.MyOpAddId.Remove(0, 4), NumberStyles.HexNumber, null, out storedDec) && storedDec == dwOpAdditionalId;
						bool notFoundYet = !foundDevices.Contains(devMapping.ProSaveDeviceName);

						if (opTypeMatches && opFamilyMatches && opSubFamilyMatches && opAdditionalIdMatches && notFoundYet)
						{
							foundDevices.Add(devMapping.ProSaveDeviceName);
						}
					}
				}
			}

			StringBuilder sb = new StringBuilder();
			foreach (string device in foundDevices)
			{
				sb.AppendLine(device);
			}
			// One device name per line, each followed by a newline; empty string when nothing
			// matched.
			m_supportedDevice = sb.ToString();
		}

		/// <summary>
		/// Reads four strings in the order of OpType, OpFamily, OpSubFamily and OpAdditionalId and places them in the return parameters.
		/// </summary>
		/// <param name="dwOpType">Type of CPU</param>
		/// <param name="dwOpFamily">Family of CPU</param>
		/// <param name="dwOpSubFamily">SubFamily of CPU</param>
		/// <param name="dwOpAdditionalId">AdditionalId of CPU</param>
		/// <param name="reader">Reader on the file header</param>
		/// <returns>True if successful</returns>
		protected static bool ReadTypeId(ref uint dwOpType, ref uint dwOpFamily, ref uint dwOpSubFamily, ref uint dwOpAdditionalId, BinaryReader reader)
		{
			// The TypeID of a smart server file is stored as 4 uint32 at bytes 318-333 in the header.

			if (reader.BaseStream.Seek(318, SeekOrigin.Begin) == 318)
			{
				// Four little-endian uint32 values read in order type, family, subfamily,
				// additional id, bytes 318 to 333.
				dwOpType = reader.ReadUInt32();
				dwOpFamily = reader.ReadUInt32();
				dwOpSubFamily = reader.ReadUInt32();
				dwOpAdditionalId = reader.ReadUInt32();

				return true;
			}

			return false;
		}


		/// <summary>
		/// Reads the version and sets the internal version variable.
		/// </summary>
		/// <param name="reader">Reader on the file header</param>
		protected void ReadAndSetVersion(BinaryReader reader)
		{
			// Six little-endian uint16 values at bytes 280 to 291.
			if (reader.BaseStream.Seek(280, SeekOrigin.Begin) == 280)
			{
				UInt16 major = reader.ReadUInt16();
				UInt16 minor = reader.ReadUInt16();
				UInt16 servicePack = reader.ReadUInt16();
				UInt16 hotfix = reader.ReadUInt16();
				UInt16 buildMinor = reader.ReadUInt16();
				UInt16 buildMajor = reader.ReadUInt16();

				m_version = string.Format("V{0}.{1}.{2}.{3}_{4}.{5}"
					, major
					, minor
					, servicePack
					, hotfix
					, buildMinor
					, buildMajor);
			}
		}

		#endregion
	}

}
