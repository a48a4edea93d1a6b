// Stand-in (the device lookups and property table read the HMI objects of HmiModel.cs): Siemens.Welrator.Hmi.Utah.Device.Dlc.Common, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Utah.Device.Dlc.Common
{
    public partial class DlcCommon
    {
        public static object GetPropertyValue(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject, string propertyName) { var table = FindPropertyTable(coreObject); return table != null ? table[propertyName] : null; }
    }
    /// <summary>The runtime an HMI application is made for (one instance a runtime).</summary>
    public partial class HmiApplicationRtId
    {
        public static object Unified { get; set; } = new HmiApplicationRtId();
    }
    public partial class HmiObjectConstants
    {
        public static object GetHmiDeviceFromCoreObject(global::Siemens.Automation.ObjectFrame.ICoreObject deviceCore) { var hmi = FindHmiObject(deviceCore); return hmi != null ? hmi.Device : null; }
        public static global::Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject GetHmiObjectFromObject(global::Siemens.Automation.ObjectFrame.ICoreObject hmiDeviceData, bool arg1) { return FindHmiObject(hmiDeviceData); }
    }
    public partial interface IAddressInfoExtension
    {
        bool SupportsSubnetRouting { get; }
        global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamAddress CreateAddressFromCustomData(global::Siemens.Automation.ObjectFrame.ICoreObject device, string connectionType, global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamConfiguration configuration, object customInputData);
        string GetAddressString(global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamAddress address);
        string GetAddressTypeString(global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamAddress address);
        global::System.Collections.Generic.IList<global::Siemens.Automation.DomainServices.IConnectionPoint> GetConnectionPoints(global::Siemens.Automation.ObjectFrame.ICoreObject device, string connectionType, global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamConfiguration configuration);
        global::System.Collections.Generic.IList<global::Siemens.Welrator.Hmi.Utah.Device.Dlc.Common.IRoutingPath> GetRoutingPaths(global::Siemens.Automation.ObjectFrame.ICoreObject device, string connectionType, global::Siemens.Automation.OnlineAccess.OnlineInterface.IOamConfiguration configuration, global::Siemens.Automation.ObjectFrame.ICoreObject connectedSubnet);
    }
    public partial interface IBoard
    {
    }
    public partial interface IOnlineAccessPath
    {
        bool ApplyCustomOnlineSettings(object target, global::Siemens.Welrator.Hmi.Utah.Device.Dlc.Common.IBoard connectionBoard, global::Siemens.Automation.DomainServices.IConnectionPoint connectionPoint, string arg3, object customInputaData);
        global::System.Collections.Generic.IList<global::Siemens.Automation.DomainServices.IConnectionPoint> GetConnectionPoints(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject, global::Siemens.Welrator.Hmi.Utah.Device.Dlc.Common.IBoard board, string arg2);
        global::System.Collections.Generic.List<global::Siemens.Welrator.Hmi.Utah.Device.Dlc.Common.IConnectionMode> GetModes(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject, string arg1);
        global::System.Collections.Generic.List<global::Siemens.Welrator.Hmi.Utah.Device.Dlc.Common.IBoard> GetBoards(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject, object mode, string arg2);
    }
    public partial interface IOnlineService
    {
        bool IsLifelistNode(global::Siemens.Automation.ObjectFrame.ICoreObject device);
    }
}
