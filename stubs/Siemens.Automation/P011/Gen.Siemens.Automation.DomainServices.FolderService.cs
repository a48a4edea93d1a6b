// Stand-in (generated from the callers in part 011): Siemens.Automation.DomainServices.FolderService, only the members part 011 uses.
namespace Siemens.Automation.DomainServices.FolderService
{
    public partial interface IVirtualFolder
    {
    }
}
