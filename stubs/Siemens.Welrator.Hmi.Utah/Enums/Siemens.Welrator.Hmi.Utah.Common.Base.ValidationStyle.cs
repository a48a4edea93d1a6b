// Stand-in enum of the HMI object model: the members the device proxies name.
namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    public enum ValidationStyle
    {
        MustBeMatched,
        InvalidReferences,
        DisplayOnly,
        PickListAndExpression,
        SupportHmiType,
        Complex,
        Href,
        AllowBase,
        TypeOnly,
        Structure,
        AllowNullValue,
        Standard,
        ApplicableTagTypes,
        K1K2l
    }
}
