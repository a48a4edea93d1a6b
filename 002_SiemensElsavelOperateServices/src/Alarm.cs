using System;

namespace Siemens.Elsavel.Operate.Services
{
  /// <summary>
  /// One alarm, warning or message of the alarm list or the event list.
  /// </summary>
  public class Alarm
  {
    private readonly DateTime m_TimeStamp;
    private readonly string m_sMessage;

    public Alarm(DateTime timeStamp, string message)
    {
      m_TimeStamp = timeStamp;
      m_sMessage = message;
    }

    public DateTime TimeStamp { get { return m_TimeStamp; } }
    public string Message { get { return m_sMessage; } }

    public int Id { get; set; }
    public AlarmSource Source { get; set; }
    public int Instance { get; set; }
    public AlarmState State { get; set; }
    public int Priority { get; set; }
    public AlarmQuality Quality { get; set; }
    public AlarmQualityDetails QualityDetails { get; set; }
    public string[] Parameters { get; set; }
    public AlarmDisplayLocation Location { get; set; }
    public string Comment { get; set; }
    public string HelpFileUrl { get; set; }
    public AlarmCategory Category { get; set; }
    public AlarmCancelGroup CancelGroup { get; set; }
    public AlarmClearInfo ClearInfo { get; set; }
  }

  /// <summary>
  /// The source an alarm comes from (NCK, PLC, HMI, ...).
  /// </summary>
  public class AlarmSource
  {
    private readonly int m_nId;
    private readonly string m_sName;

    public AlarmSource(int id, string name)
    {
      m_nId = id;
      m_sName = name;
    }

    public int Id { get { return m_nId; } }
    public string Name { get { return m_sName; } }

    public override string ToString() { return m_sName; }
  }

  /// <summary>
  /// How an alarm is cleared, as the alarm service reports it.
  /// </summary>
  public enum AlarmClearInfo
  {
  }
}
