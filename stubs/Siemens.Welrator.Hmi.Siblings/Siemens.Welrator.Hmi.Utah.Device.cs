// Stand-in: Siemens.Welrator.Hmi.Utah.Device, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Utah.Device
{
    public partial interface IHmiDevice : global::Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject, global::Siemens.Welrator.Hmi.Utah.Common.Base.IHmiBusinessLogicObject
    {
        string RuntimeCompilerFamily { get; }
        string DisplayNameLocalized { get; }
        string MPIAddress { get; set; }
        string HttpAddress { get; set; }
        string HttpUserName { get; set; }
        bool HttpUseSSL { get; set; }
        string SerialPort { get; set; }
        global::Siemens.Welrator.Hmi.Utah.Common.Base.IContext Context { get; }
        global::Siemens.Automation.ObjectFrame.ICoreObject Target { get; }
        string ComputerNameOrIP { get; set; }
        global::Siemens.Automation.ObjectFrame.ICoreObject CoreObject { get; }
        global::Siemens.Automation.CommonServices.IDeviceTypeInfo GetDeviceTypeInfo();
        string HmiStationName { get; }
        string DeviceApplicationType { get; }
        object DeviceTypeInternal { get; }
        object GetDeviceTypeInfo(string arg0, object deviceTypeInternal);
        global::Siemens.Welrator.HwConfiguration.Hmi.Model.TransferModeEnum TransferMode { get; set; }
        bool UseDeviceAddress { get; set; }
        string FileTargetDir { get; set; }
        global::Siemens.Welrator.Hmi.Utah.Device.IParent Parent { get; }
        string PathToTargetOS { get; set; }
        bool MPIRouting { get; set; }
        global::Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiIL.ISecureTransferSupport RuntimeSettings { get; }
        long DeviceIpAddress { get; }
        global::Siemens.Welrator.HwConfiguration.Hmi.Model.DeltaTransferModeEnum DeltaTransfer { get; }
        bool BackTransfer { get; }
        string MPIRouter { get; set; }
        bool IsWinACMPInstalled { get; }
        int DeviceSubnetMask { get; }
        global::Siemens.Welrator.HwConfiguration.Hmi.Model.SerialBaudRateEnum SerialBaudRate { get; set; }
        bool DataLogFast { get; set; }
        bool DataLogSlow { get; set; }
        bool AlarmEvents { get; set; }
        bool FullTransfer { get; }
        string FullName { get; }
        global::Siemens.Welrator.Hmi.Utah.Device.Dlc.Common.HmiApplicationRtId GetRuntime();
    }
}
