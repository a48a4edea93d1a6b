// Stand-in enum of the HMI object model: the members the device proxies name.
namespace Siemens.Welrator.Hmi.Utah.GraphX
{
    [System.Flags]
    public enum FlashingType : long
    {
        None = 1,
        Flashing = 2,
        Color = 4,
        Normal = 8,
        BorderBackground = 16
    }
}
