namespace Siemens.Elsavel.Operate.Services
{
  /// <summary>
  /// Which limits a variable of the variable list has.
  /// </summary>
  internal enum Acx_Limit_Type
  {
    ACX_LIMIT_NONE = 0,
    ACX_LIMIT_MIN = 1,
    ACX_LIMIT_MAX = 2,
    ACX_LIMIT_MIN_MAX = 3
  }
}
