// Stand-in enum of the HMI object model: result of a default-value lookup. Ok = a default was found; every other name the fragments write
// in their "no default" test is a synonym of DefaultValueNotSet.
namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    public enum PropertyResults
    {
        Ok = 0,
        OK = Ok,
        DefaultValueNotSet = 1,
        NoDefaultValue = DefaultValueNotSet,
        RT_DEFAULT_VALUE_NOT_EXISTING = DefaultValueNotSet,
        NoData = DefaultValueNotSet,
        IgnoredDefault = DefaultValueNotSet,
        ReturnValueOfGetDefaults = DefaultValueNotSet,
        AlwaysUseIgnoreValue = DefaultValueNotSet,
        PropertyNotFound = DefaultValueNotSet,
        NotExisting = DefaultValueNotSet,
        PropertyNotSupported = DefaultValueNotSet,
        PropertyNameError = DefaultValueNotSet,
        Error = DefaultValueNotSet,
        AccessFailed = DefaultValueNotSet,
        NotAccessed = DefaultValueNotSet,
        NotInRange = DefaultValueNotSet,
        InvalidDefaultValue = DefaultValueNotSet,
        Fail_Is_Invalid_Value = DefaultValueNotSet,
        ThrowNotImplemented = DefaultValueNotSet,
        Skipped = DefaultValueNotSet,
        NoCheck = 2,
    }
}
