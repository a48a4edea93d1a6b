// Stand-in (generated from the callers in part 011): enum Siemens.Welrator.Hmi.Utah.Device.DeviceManagers.Scan.CharacterRestrictionFlags.
namespace Siemens.Welrator.Hmi.Utah.Device.DeviceManagers.Scan
{
    public enum CharacterRestrictionFlags
    {
        RegularExpressionFormat,
        AllowedCharacterSets,
    }
}
