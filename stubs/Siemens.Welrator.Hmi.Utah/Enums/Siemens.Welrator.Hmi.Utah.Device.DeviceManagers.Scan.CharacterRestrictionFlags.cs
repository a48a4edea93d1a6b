// Stand-in: enum Siemens.Welrator.Hmi.Utah.Device.DeviceManagers.Scan.CharacterRestrictionFlags.
namespace Siemens.Welrator.Hmi.Utah.Device.DeviceManagers.Scan
{
    [System.Flags]
    public enum CharacterRestrictionFlags
    {
        RegularExpressionFormat = 1,
        AllowedCharacterSets = 2,
    }
}
