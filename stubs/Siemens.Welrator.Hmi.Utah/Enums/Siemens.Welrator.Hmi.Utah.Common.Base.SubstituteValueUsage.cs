// Stand-in enum of the HMI object model: the members the device proxies name.
namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    public enum SubstituteValueUsage
    {
        NoSubstituteValue,
        UseSubstituteValue,
        UseSubstituteValueAsBitMemoryCopy,
        ClearOnNegativeFlank
    }
}
