using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.Interfaces;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
	/// <summary>
	/// Helper class for DMS stuff
	/// </summary>
	internal static class DMSHelper
	{
		/// <summary>
		/// Resolves the directory mapping service
		/// </summary>
		/// <param name="folder">folder whose context provides the service</param>
		/// <returns>The directory mapping service or null</returns>
		public static IDirectoryMappingService GetDirectoryMappingService(ICoreObject folder)
		{
			// Every link to the DlcManager is checked; a missing one yields null.
			if (folder == null || folder.Context == null)
			{
				return null;
			}

			IDlc dlc = folder.Context as IDlc;
			if (dlc == null)
			{
				return null;
			}

			if (dlc.WorkingContext == null)
			{
				return null;
			}

			if (dlc.WorkingContext.DlcManager == null)
			{
				return null;
			}

			return dlc.WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.DirectoryMappingService") as IDirectoryMappingService;
		}

		/// <summary>
		/// Resolve the directory path behind the FolderData
		/// </summary>
		/// <param name="folder">folder to resolve</param>
		/// <returns>The resolved directory path</returns>
		public static IDMSMappingInfo ResolveDirectoryPath(ICoreObject folder)
		{
			IDirectoryMappingService dms = GetDirectoryMappingService(folder);
			if (dms == null)
			{
				return null;
			}

			// Throws InvalidCastException if the folder is not IBrowsable.
			return dms.ResolveDirectoryPath((IBrowsable)folder);
		}
	}
}
