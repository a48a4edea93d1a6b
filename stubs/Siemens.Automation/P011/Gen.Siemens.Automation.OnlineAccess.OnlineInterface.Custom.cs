// Stand-in (generated from the callers in part 011): Siemens.Automation.OnlineAccess.OnlineInterface.Custom, only the members part 011 uses.
namespace Siemens.Automation.OnlineAccess.OnlineInterface.Custom
{
    public partial interface IOamBoardExtensionProvider
    {
    }
}
