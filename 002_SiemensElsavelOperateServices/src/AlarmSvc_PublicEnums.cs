namespace Siemens.Elsavel.Operate.Services
{
  #region Public enums

  /// <summary>
  /// The enum AlarmState holds the possible states of an alarm.
  /// </summary>
  public enum AlarmState
  {
    /// <summary>
    /// -1 lies outside the bit set and means no state is known.
    /// </summary>
    UNKNOWN = -1,

    /// <summary>
    /// Single-bit flags. State bits sit in the low nibble, change bits in 0x10-0x40, and HMI cancel
    /// bits above 0x80.
    /// </summary>
    ALARM_STATE_ACTIVE = 0x01,
    ALARM_STATE_ACKED = 0x02,
    ALARM_STATE_ENABLED = 0x04,

    ALARM_CHANGE_ACTIVE = 0x10,
    ALARM_CHANGE_ACKED = 0x20,
    ALARM_CHANGE_ENABLED = 0x40,

    ALARM_ACK_REQUIRED = 0x80,

    ALARM_HMI_CANCEL_BTN = 0x100,
    ALARM_HMI_CANCEL_TIME = 0x200,

    /// <summary>
    /// 0x04 + 0x01 + 0x10 = 0x15, an enabled alarm that has just become active.
    /// </summary>
    ALARM_COMING = ALARM_STATE_ENABLED + ALARM_STATE_ACTIVE + ALARM_CHANGE_ACTIVE,
    /// <summary>
    /// 0x04 + 0x10 = 0x14, the active bit changed and is now clear.
    /// </summary>
    ALARM_CAME_GOING = ALARM_STATE_ENABLED + ALARM_CHANGE_ACTIVE,

    /// <summary>
    /// 0x15 + 0x100 = 0x115. The sums only work because no two parts share a bit.
    /// </summary>
    ALARM_HMI_CANCEL_BTN_COMING = ALARM_COMING + ALARM_HMI_CANCEL_BTN,
    ALARM_HMI_CANCEL_BTN_CAME_GOING = ALARM_CAME_GOING + ALARM_HMI_CANCEL_BTN,

    ALARM_HMI_CANCEL_TIME_COMING = ALARM_COMING + ALARM_HMI_CANCEL_TIME,
    ALARM_HMI_CANCEL_TIME_CAME_GOING = ALARM_CAME_GOING + ALARM_HMI_CANCEL_TIME,

    /// <summary>
    /// 0x15 + 0x80 = 0x95.
    /// </summary>
    ALARM_COMING_TOACK = ALARM_COMING + ALARM_ACK_REQUIRED,
    ALARM_CAME_GOING_TOACK = ALARM_CAME_GOING + ALARM_ACK_REQUIRED,

    /// <summary>
    /// 0x04 + 0x02 + 0x20 + 0x80 = 0xA6.
    /// </summary>
    ALARM_CAME_GONE_ACKING = ALARM_STATE_ENABLED + ALARM_STATE_ACKED + ALARM_CHANGE_ACKED + ALARM_ACK_REQUIRED,
    /// <summary>
    /// 0xA6 + 0x01 = 0xA7, the same as above but still active.
    /// </summary>
    ALARM_CAME_ACKING = ALARM_CAME_GONE_ACKING + ALARM_STATE_ACTIVE,

    /// <summary>
    /// 0x04 + 0x02 + 0x10 + 0x80 = 0x96.
    /// </summary>
    ALARM_CAME_ACKED_GOING = ALARM_STATE_ENABLED + ALARM_STATE_ACKED + ALARM_CHANGE_ACTIVE + ALARM_ACK_REQUIRED,
  }

  /// <summary>
  /// The enum AlarmCancelGroup holds the possible values of the tw_canceg variable.
  /// </summary>
  public enum AlarmCancelGroup
  {
    NONE = 0,
    HMI_AND_NCU = 1,
    HMI  = 2
  }

  /// <summary>
  /// The enum AlarmDisplayLocation holds the possible display locations of an alarm.
  /// </summary>
  public enum AlarmDisplayLocation
  {
    NONE = 0,
    HEADER = 1,
    SCREEN = 2
  }

  /// <summary>
  /// The enum AlarmCategory holds the supported category values.
  /// </summary>
  public enum AlarmCategory
  {
    NONE = 0,
    ELSAVEL = 1,
    PARTPROG_MESSAGE = 2
  }

  public enum AlarmQuality
  {
    /// <summary>
    /// Numbering starts at 1, so 0 is not a valid quality.
    /// </summary>
    QUALITY_BAD = 1,
    QUALITY_GOOD = 2,
    QUALITY_UNCERTAIN = 3
  }

  public enum AlarmQualityDetails
  {
    /// <summary>
    /// 0 means no detail is given. The other values qualify AlarmQuality.
    /// </summary>
    NONE = 0,
    LOCAL_OVERRIDE = 1,
    CONFIG_ERROR = 2,
    NOT_CONNECTED = 3,
    DEVICE_FAILURE = 4,
    SENSOR_FAILURE = 5,
    LAST_KNOWN = 6,
    COMM_FAILURE = 7,
    OUT_OF_SERVICE = 8,
    LAST_USABLE = 9,
    SENSOR_CAL = 10,
    EGU_EXCEEDED = 11,
    SUB_NORMAL = 12
  }

  #endregion
}
