// Stand-in enum of the HMI object model: the members the device proxies name.
namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    [System.Flags]
    public enum CharacterSets : long
    {
        ASCII = 1,
        Unicode = 2,
        Letters,
    }
}
