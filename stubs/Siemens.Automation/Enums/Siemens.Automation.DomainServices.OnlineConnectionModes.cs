// Stand-in (generated from the callers in part 011): enum Siemens.Automation.DomainServices.OnlineConnectionModes.
namespace Siemens.Automation.DomainServices
{
    public enum OnlineConnectionModes
    {
        None,
        OpenByUser,
        Normal,
    }
}
