// Stand-in: Siemens.Welrator.HwConfiguration.Model, only the members part 011 uses.
namespace Siemens.Welrator.HwConfiguration.Model
{
    public static partial class DeviceItemData
    {
        public static global::Siemens.Automation.ObjectFrame.Meta.RelationId DeviceItemNodes { get; set; }
    }
    public partial interface IConfigBaseData
    {
        string ConfigObjectTypeName { get; }
        global::Siemens.Automation.ObjectFrame.ICoreObject CoreObject { get; }
    }
    public partial interface IDeviceItemData
    {
        int PositionNumber { get; }
        string FwVersion { get; }
    }
    public partial interface IPersistentExpandoData
    {
    }
    public static partial class NodeData
    {
        public static global::Siemens.Automation.ObjectFrame.Meta.RelationId Subnet { get; set; }
    }
}
