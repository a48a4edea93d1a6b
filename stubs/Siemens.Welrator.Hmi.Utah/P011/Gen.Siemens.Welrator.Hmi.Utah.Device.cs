// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Utah.Device, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Utah.Device
{
    public partial class HmiDeviceData
    {
        public static global::System.Type FullName { get; set; }
        public static string HmiApplication { get; set; }
    }
    public partial interface IHmiControlableDevice
    {
    }
    public partial interface IHmiDevice : global::Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject, global::Siemens.Welrator.Hmi.Utah.Common.Base.IHmiBusinessLogicObject
    {
        string MPIAddress { get; set; }
        string HttpAddress { get; set; }
        string HttpUserName { get; set; }
        bool HttpUseSSL { get; set; }
        string SerialPort { get; set; }
        object Context { get; }
        global::Siemens.Automation.ObjectFrame.ICoreObject Target { get; }
        string ComputerNameOrIP { get; set; }
        int DeviceIpAddress { get; }
        bool IsWinACMPInstalled { get; }
        string RuntimeCompilerFamily { get; }
        string DisplayNameLocalized { get; }
        global::Siemens.Automation.ObjectFrame.ICoreObject CoreObject { get; }
        int DeviceSubnetMask { get; }
        object GetDeviceTypeInfo(string arg0, object deviceTypeInternal);
        object TransferMode { get; set; }
        string HmiStationName { get; }
        global::Siemens.Automation.CommonServices.IDeviceTypeInfo GetDeviceTypeInfo();
        string DeviceApplicationType { get; }
        object DeviceTypeInternal { get; }
        bool UseDeviceAddress { get; set; }
        global::Siemens.Welrator.HwConfiguration.Hmi.Model.SerialBaudRateEnum SerialBaudRate { get; set; }
        object Parent { get; }
        string PathToTargetOS { get; set; }
        bool MPIRouting { get; set; }
        object RuntimeSettings { get; }
        object DeltaTransfer { get; }
        bool BackTransfer { get; }
        string FileTargetDir { get; set; }
        bool DataLogFast { get; set; }
        bool DataLogSlow { get; set; }
        bool AlarmEvents { get; set; }
        string FullName { get; }
        object GetRuntime();
        string MPIRouter { get; set; }
        bool FullTransfer { get; }
    }
    public partial class ProjectTypes
    {
        public static object SingleStationProject { get; set; }
        public static object StorageCard { get; set; }
        public static global::Siemens.Welrator.Hmi.Utah.Device.ProjectTypes Undefined { get; set; }
        public static global::Siemens.Welrator.Hmi.Utah.Device.ProjectTypes Runtime { get; set; }
        public static object Simulation { get; set; }
        public static global::Siemens.Welrator.Hmi.Utah.Device.ProjectTypes SimulatorOnly { get; set; }
    }
}
