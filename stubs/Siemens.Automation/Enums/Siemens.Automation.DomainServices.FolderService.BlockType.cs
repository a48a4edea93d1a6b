// Stand-in enum of the host framework (used by parts 013, 015).
namespace Siemens.Automation.DomainServices.FolderService
{
    public enum BlockType
    {
        DB,
        Unknown,
        FB,
        FC,
    }
}
