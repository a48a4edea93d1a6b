using System.Collections.Generic;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.OnlineAccess.OnlineInterface.Custom;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
	/// <summary>
	/// Supplies the custom boards of the HMI transfer: the virtual file board that a download to a folder goes through.
	/// </summary>
	public class BoardExtensionProvider : IOamBoardExtensionProvider
	{
		IEnumerable<IOamBoardExtension> IOamBoardExtensionProvider.ScanBoardExtensions(string extensionId)
		{
			List<IOamBoardExtension> extensions = new List<IOamBoardExtension>();
			if (extensionId == "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiFileBoard")
			{
				extensions.Add(new FileBoardExtension());
			}
			return extensions;
		}
	}
}
