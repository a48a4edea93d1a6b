/*
 * Picks the configuration extension that OAM asks for by id, and creates it only when the given
 * board fits that id. The result is a list with at most one entry. Most ids are checked against
 * the board's BoardType, while the Ethernet and HTTP ids are checked against its Name. An unknown
 * id, or a board that does not fit, gives an empty list.
 */
using System.Collections.Generic;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.OnlineAccess.OnlineInterface.Custom;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
	/// <summary>
	/// Provider for configuration extension. The Oam use this provider to get the extension.
	/// </summary>
	public class ConfigurationExtensionProvider : IOamConfigurationExtensionProvider
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ConfigurationExtensionProvider()
		{
		}

		#region IOamConfigurationExtensionProvider Members

		/// <summary>
		/// Function to get connection extension.
		/// </summary>
		/// <param name="extensionId">The extension is.</param>
		/// <param name="context">The oam configure context.</param>
		/// <returns>The list of <see cref="IOamConfigurationExtension"/>.</returns>
		IEnumerable<IOamConfigurationExtension> IOamConfigurationExtensionProvider.ScanConfigurationExtensions(string extensionId, IOamLocalBoard context)
		{
			// A null board throws before the id is looked at, even for ids that match no case.
			if (context == null)
			{
				throw new System.ArgumentNullException("context");
			}

			// The list is returned on every path, so callers get an empty list rather than null
			// when nothing matches.
			List<IOamConfigurationExtension> extensions = new List<IOamConfigurationExtension>();
			// A null or unknown extensionId matches no case and falls through to the empty result.
			switch (extensionId)
			{
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiUsbConfiguration":
					// string.Equals is ordinal and case-sensitive, so "oam_usb" would not match.
					if (context.BoardType.Equals("OAM_USB"))
					{
						extensions.Add(new UsbConfigurationExtension());
					}

					break;
				// Both USB ids accept the same board type, so the id alone decides which extension
				// a USB board gets.
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiUsbConfiguration":
					if (context.BoardType.Equals("OAM_USB"))
					{
						extensions.Add(new PpiUsbConfigurationExtension());
					}

					break;
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetBootConfiguration":
					if (context.BoardType.Equals("OAM_Ethernet"))
					{
						extensions.Add(new EthernetBootConfigurationExtension());
					}
					break;
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetConfiguration":
					// Checking Name instead of BoardType means any board named "Ethernet"
					// qualifies, whatever its type.
					if (context.Name.Equals("Ethernet"))
					{
						extensions.Add(new EthernetConfigurationExtension());
					}
					break;
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiComConfiguration":
					if (context.BoardType.Equals("OAM_Serial"))
					{
						extensions.Add(new ComConfigurationExtension());
					}
					break;
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiComConfiguration":
					if(context.BoardType.Equals("OAM_Serial"))
					{
						extensions.Add(new PpiComConfigurationExtension());
					}
					break;
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiHttpConfiguration":
					if (context.Name.Equals("Ethernet"))
					{
						extensions.Add(new HttpConfigurationExtension());
					}
					break;
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiFileConfiguration":
					if (context.BoardType.Equals("Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiFileBoard"))
					{
						extensions.Add(new FileConfigurationExtension());
					}
					break;
			}

			return extensions;
		}

		#endregion
	}
}
