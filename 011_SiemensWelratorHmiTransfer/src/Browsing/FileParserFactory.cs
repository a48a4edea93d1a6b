using System;
using System.Globalization;
using Siemens.Automation.Basics;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.Interfaces;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
	/// <summary>
	/// provides a factory for creation of FileParsers.
	/// </summary>
	static class FileParserFactory
	{
		// private enum with types
		enum FileType
		{
			// invalid
			none = 0,

			// comfort file bit-flag
			Comfort = 0x001,

			// smart file bit-flag
			SmaRT = 0x002,

			// online bit-flag
			Online = 0x100,

			// offline bit-flag
			Offline = 0x200
		}

		/// <summary>
		/// Creates the specified file parser for the given file.
		/// </summary>
		/// <param name="file">The file.</param>
		/// <returns>File Parser or null</returns>
		/// <exception cref="System.ArgumentException">Do not know how to handle the given argument.;file</exception>
		public static IFileParser Create(IPdsFile file)
		{
			// dms is used below without a null check, so a parent without the mapping service
			// throws once the extension matches.
			IDirectoryMappingService dms = DMSHelper.GetDirectoryMappingService(file.Parent);
			bool online;
			FileType fileType=FileType.none;

			// Extensions are compared ignoring case; unknown extensions return null before the
			// online check is done.
			if (file.CurrentFile.EndsWith(".brf", true, CultureInfo.InvariantCulture)
				|| file.CurrentFile.EndsWith(".fwf", true, CultureInfo.InvariantCulture))
			{
				fileType |= FileType.Comfort;
			}
			else if (file.CurrentFile.EndsWith(".psb", true, CultureInfo.InvariantCulture)
				|| file.CurrentFile.EndsWith(".img", true, CultureInfo.InvariantCulture))
			{
				fileType |= FileType.SmaRT;
			}
			else
			{
				return null;
			}
			
			online = dms.ValidateOnlineBrowsable(file.BrowsableParent);

			if (online)
			{ 
				fileType |= FileType.Online;
			}
			else
			{ 
				fileType |= FileType.Offline;
			}

			// Exactly one file bit and one connection bit are always set, so the four cases cover
			// every reachable value.
			switch (fileType)
			{
				case (FileType.Comfort | FileType.Online):
					// The Comfort online parser is built without the file or parent.
					return new ComfortOnlineVersionParser();
				case (FileType.Comfort | FileType.Offline):
					return new ComfortOfflineVersionParser(file.Parent, file.CurrentFile);
				case (FileType.SmaRT | FileType.Online):
					return new SmaRTOnlineVersionParser(file.Parent, file.CurrentFile);
				case (FileType.SmaRT | FileType.Offline):
					return new SmaRTOfflineVersionParser(file.Parent, file.CurrentFile);
			}

			throw new ArgumentException("Do not know how to handle the given argument.", "file");
		}
	}
}
