namespace Siemens.Elsavel.Operate.Services
{
  #region Public enums

  /// <summary>
  /// Specifies the type of an ACX data section.
  /// </summary>
  public enum ACX_TYPE
  {
    /// <summary>
    /// Values are explicit and 30 has no name, so new entries must not reuse numbers the wrapper
    /// already uses.
    /// </summary>
    TEA = 1,
    SEA = 2,
    FUN = 3,
    GUD = 4,
    ACM = 5,
    ACP = 6,
    CEC = 7,
    EEC = 8,
    QEC = 9,
    PRO = 10,
    RPA = 11,
    SYD = 12,
    TOA = 13,
    TOC = 14,
    TMA = 15,
    UFR = 16,
    NCN = 17,
    DRV_CU = 18,
    DRV_CULINK = 19,
    DRV_DC = 20,
    DRV_LM = 21,
    DRV_TB = 22,
    DRV_TM = 23,
    VIEW = 24,
    USER_VIEW = 25,
    PUD = 26,
    LUD = 27,
    DRIVE_CPY = 28,
    DRVBICO = 29,
    DRIVE_CPY_DDS = 31
  };

  #endregion

  #region Internal enums

  /// <summary>
  /// Specifies the data type of an ACX item.
  /// </summary>
  internal enum Acx_DataType
  {
    /// <summary>
    /// -1 marks a type that could not be resolved. Valid types start at 0.
    /// </summary>
    UNKNOWN = -1,
    BOOL = 0,
    INT8 = 1,
    INT16 = 2,
    INT32 = 3,
    INT64 = 4,
    UINT8 = 5,
    UINT16 = 6,
    UINT32 = 7,
    UINT64 = 8,
    FLOAT32 = 9,
    FLOAT64 = 10,
    DATETIME = 11,
    STRING = 12,
    FRAME = 13,
    AXIS = 14
  };

  /// <summary>
  /// Specifies the display type of an ACX item.
  /// </summary>
  internal enum Acx_DisplayType
  {
    UNKNOWN = -1,
    DEFAULT = 0,
    DECIMAL = 1,
    HEX = 2,
    BINARY = 3,
    ASCII = 4,
    BICO = 5,
    ASTERISK = 6,
    SCIENTIFIC = 7,
    RESTRICTEDASCII = 8
  };

  /// <summary>
  /// Specifies the refresh kind of an ACX item.
  /// </summary>
  internal enum Acx_Refresh
  {
    /// <summary>
    /// The short lowercase names are kept as the refresh codes themselves.
    /// </summary>
    po = 0,
    re = 1,
    cf = 2,
    im = 3
  };

  #endregion
}
