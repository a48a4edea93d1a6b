namespace Siemens.Elsavel.Operate.Services
{
  /// <summary>
  /// Quality of a value as the data service reports it.
  /// </summary>
  public enum SlQualityEnum
  {
  }
}
