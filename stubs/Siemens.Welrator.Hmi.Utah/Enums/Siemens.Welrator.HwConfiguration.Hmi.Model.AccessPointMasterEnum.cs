// Stand-in enum of the HMI object model: the members the device proxies name.
namespace Siemens.Welrator.HwConfiguration.Hmi.Model
{
    public enum AccessPointMasterEnum
    {

    }
}
