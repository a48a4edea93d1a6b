// Stand-in (generated from the callers in part 011): enum Siemens.Automation.DomainModel.FolderData.
namespace Siemens.Automation.DomainModel
{
    public enum FolderData
    {
        FullName,
        Parent,
    }
}
