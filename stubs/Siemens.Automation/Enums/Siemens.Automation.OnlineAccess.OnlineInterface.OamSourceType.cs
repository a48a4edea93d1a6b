// Stand-in: enum Siemens.Automation.OnlineAccess.OnlineInterface.OamSourceType.
namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    [System.Flags]
    public enum OamSourceType
    {
        Online = 1,
        Custom = 2,
        Offline = 4,
        SUGGESTED = 8,
    }
}
