// Stand-in (generated from the callers in part 011): Siemens.Welrator.HwConfiguration.Model, only the members part 011 uses.
namespace Siemens.Welrator.HwConfiguration.Model
{
    public partial interface IConfigBaseData
    {
        object ConfigObjectTypeName { get; }
        global::Siemens.Automation.ObjectFrame.ICoreObject CoreObject { get; }
    }
    public partial interface IDeviceItemData
    {
        int PositionNumber { get; }
        string FwVersion { get; }
    }
    public partial interface IGenericAttributeSet
    {
        object GetAttribute(string expandoAddressIdentifier);
    }
    public partial interface IPersistentExpandoData
    {
    }
}
