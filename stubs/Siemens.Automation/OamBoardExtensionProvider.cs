// Stand-in for the engineering host's custom board interface: the member the HMI transfer's board provider implements.
using System.Collections.Generic;

namespace Siemens.Automation.OnlineAccess.OnlineInterface.Custom
{
    public partial interface IOamBoardExtensionProvider
    {
        IEnumerable<global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamBoardExtension> ScanBoardExtensions(string extensionId);
    }
}
