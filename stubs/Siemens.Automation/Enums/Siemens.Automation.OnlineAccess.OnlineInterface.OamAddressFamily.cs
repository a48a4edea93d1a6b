// Stand-in: enum Siemens.Automation.OnlineAccess.OnlineInterface.OamAddressFamily.
namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public enum OamAddressFamily
    {
        Custom,
        SCRIPT,
    }
}
