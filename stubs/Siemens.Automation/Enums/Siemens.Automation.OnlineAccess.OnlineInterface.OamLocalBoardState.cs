// Stand-in: enum Siemens.Automation.OnlineAccess.OnlineInterface.OamLocalBoardState.
namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public enum OamLocalBoardState
    {
        Online,
    }
}
