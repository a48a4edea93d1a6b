/*
 * Internal holders that bundle callback payloads (items with statuses, alarm events, archive
 * notification fields) and the missing-option message.
 */
namespace Siemens.Elsavel.Operate.Services
{
  internal struct ClientData
  {
    internal Item[] ArrayItems;
    internal DataSvcStatus[] ArrayStatus;
  }

  internal struct AlarmEvents
  {
    internal Alarm[] alarmEvents;
  }

  internal struct Notification
  {
    internal ArchiveSvcNotificationType type;
    internal bool active;
    internal string info;
  }

  internal struct OptionError
  {
    /// <summary>
    /// ToolMngmntSvc throws this when the license option check fails during construction.
    /// </summary>
    internal const string message = "Elsavel Operate Option P66 missing !";
  }
}
