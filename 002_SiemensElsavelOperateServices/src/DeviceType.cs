namespace Siemens.Elsavel.Operate.Services
{
  #region Public enums

  /// <summary>
  /// Types of storage devices.
  /// </summary>
  public enum DeviceType
  {
    /// <summary>
    /// Each device type is a single bit, so types can be combined. ALL_TYPES is 1+2+4+8+16 = 31.
    /// </summary>
    UNDEFINED = 0,
    FIXED = 1,
    REMOVABLE = 2,
    REMOTE = 4,
    CDROM = 8,
    RAMDISK = 16,
    ALL_TYPES = 31
  };

  #endregion
}
