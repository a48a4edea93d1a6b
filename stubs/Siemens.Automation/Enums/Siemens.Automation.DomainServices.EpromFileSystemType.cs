// Stand-in: enum Siemens.Automation.DomainServices.EpromFileSystemType.
namespace Siemens.Automation.DomainServices
{
    public enum EpromFileSystemType
    {
        Eprom,
        SIEMENSSAM,
    }
}
