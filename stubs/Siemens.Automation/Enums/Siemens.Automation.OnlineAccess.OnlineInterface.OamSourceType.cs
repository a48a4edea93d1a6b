// Stand-in (generated from the callers in part 011): enum Siemens.Automation.OnlineAccess.OnlineInterface.OamSourceType.
namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public enum OamSourceType
    {
        Online,
        Custom,
        Offline,
        SUGGESTED,
    }
}
