// Stand-in (generated from the callers in part 011): enum Siemens.Automation.OnlineAccess.OnlineInterface.OamAddressFamily.
namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public enum OamAddressFamily
    {
        Custom,
        SCRIPT,
    }
}
