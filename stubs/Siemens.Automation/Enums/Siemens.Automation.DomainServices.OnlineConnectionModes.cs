// Stand-in: enum Siemens.Automation.DomainServices.OnlineConnectionModes.
namespace Siemens.Automation.DomainServices
{
    public enum OnlineConnectionModes
    {
        None,
        OpenByUser,
        Normal,
    }
}
