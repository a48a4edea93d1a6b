// Stand-in: Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Devices, only the members part 011 uses.
namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Devices
{
    public partial interface IHmiApplicationAccess
    {
        global::Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Devices.IHmiSwApplicationAttributes HmiSwApplicationAttributes { get; }
        global::Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Devices.IHmiNetworkAttributes HmiNetworkAttributes { get; }
        string GetProjectId(global::Siemens.Automation.ObjectFrame.ICoreObject target);
    }
    public partial interface IHmiNetworkAttributes
    {
        bool DeviceSecondIpSuiteViaOtherPath { get; set; }
        long DeviceSecondIpAddress { get; }
        long DeviceIpAddress { get; }
        bool DeviceIpSuiteViaOtherPath { get; set; }
    }
    public partial interface IHmiSwApplicationAttributes
    {
        string DeviceApplicationType { get; }
        bool FullTransfer { get; set; }
    }
}
