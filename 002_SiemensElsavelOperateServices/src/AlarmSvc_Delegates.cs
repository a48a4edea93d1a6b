using System;

namespace Siemens.Elsavel.Operate.Services
{
  #region Public delegates

  /// <summary>
  /// Defines the signature of the delegate AlarmListChanged.
  /// </summary>
  public delegate void AlarmListChanged(Guid guid, Alarm[] alarms);

  /// <summary>
  /// Defines the signature of the delegate AlarmEventListChanged.
  /// </summary>
  public delegate void AlarmEventListChanged(Guid guid, Alarm[] alarms);

  /// <summary>
  /// Defines the signature of the delegate NewAlarmEvents.
  /// </summary>
  public delegate void NewAlarmEvents(Guid guid, Alarm[] alarms);
  #endregion
}
