// Stand-in (generated from the callers in part 011): enum Siemens.Automation.DomainModel.BaseDeviceItemData.
namespace Siemens.Automation.DomainModel
{
    public enum BaseDeviceItemData
    {
        FullName,
        LogicalContainer,
    }
}
