// Stand-in enum of the HMI object model: the members the device proxies name.
namespace Siemens.Welrator.HwConfiguration.Hmi.Model
{
    public enum DeltaTransferModeEnum
    {
        // Part 011: set and read under two names each (same value).
        Inactive, Active, DeltaModeOn = Active,
    }
}
