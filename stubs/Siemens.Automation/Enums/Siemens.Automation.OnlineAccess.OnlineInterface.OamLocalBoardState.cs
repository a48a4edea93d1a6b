// Stand-in (generated from the callers in part 011): enum Siemens.Automation.OnlineAccess.OnlineInterface.OamLocalBoardState.
namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public enum OamLocalBoardState
    {
        Online,
    }
}
