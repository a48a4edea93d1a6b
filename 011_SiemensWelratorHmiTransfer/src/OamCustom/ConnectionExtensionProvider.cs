using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.OnlineAccess.OnlineInterface.Custom;
using Siemens.Welrator.Hmi.Transfer.CustomOamIntegration.ConnectionExtension;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
	/// <summary>
	/// Provider for connection extension. The Oam use this provider to get the extension.
	/// </summary>
	public class ConnectionExtensionProvider : IOamConnectionExtensionProvider
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ConnectionExtensionProvider()
		{
		}

		#region IOamConnectionExtensionProvider Members

		/// <summary>
		/// Function to get connection extension.
		/// </summary>
		/// <param name="extensionId">The extension id.</param>
		/// <param name="context">The connection context.</param>
		/// <returns>The <see cref="IOamConnectionExtension"/>.</returns>
		IOamConnectionExtension IOamConnectionExtensionProvider.CreateConnectionExtension(string extensionId, INode context)
		{
			// Several ids share one connection class; the id is passed on so the instance knows
			// which variant it serves.
			switch (extensionId)
			{
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiBootloaderClassic":
					return new HmiBootloaderClassicConnection(extensionId);

				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiProSaveClassic":
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiClassic":
					return new HmiClassicConnectionExtension(context, extensionId);

				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiScsConnectionExtensionStationRT":
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiScsConnectionExtensionRT":
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiScsConnectionExtension":
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiScsConnectionExtensionUnifiedComfort":
					return new HmiScsConnectionExtension(context, extensionId);
			}

			// Unknown ids give null, so callers must expect no connection extension.
			return null;
		}

		#endregion
	}
}
