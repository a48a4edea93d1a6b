// Stand-in (generated from the callers in part 011): enum Siemens.Automation.DomainServices.EpromFileSystemType.
namespace Siemens.Automation.DomainServices
{
    public enum EpromFileSystemType
    {
        Eprom,
        SIEMENSSAM,
    }
}
