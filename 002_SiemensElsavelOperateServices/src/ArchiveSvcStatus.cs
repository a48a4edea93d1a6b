/*
 * Turns one archive wrapper status into the client's view of an archive job: the percentage, the
 * first target as the item being worked on, and a request chosen from the wrapper's status type.
 * All three values are fixed in the constructor and only read afterwards.
 */
using System;
using TelriVio;

namespace Siemens.Elsavel.Operate.Services
{
  /// <summary>
  /// State of an archive job as reported to the client: the request the archive server makes,
  /// the progress and the item it works on.
  /// </summary>
  public class ArchiveSvcStatus
  {
    /// <summary>
    /// Chosen once from the wrapper's status type; it is NoRequest for any type the switch does not
    /// list.
    /// </summary>
    private readonly ArchiveSvcRequest m_Request;
    private readonly int m_nPercentage;
    private readonly string m_sArchiveItem;

    public ArchiveSvcStatus(ArchiveWrapperStatus status)
    {
      m_nPercentage = status.GetPercentage();
      string[] targets = status.GetTargets();
      // Only the first target is kept; a null or empty target array gives an empty string, never
      // null.
      m_sArchiveItem = targets != null && targets.Length > 0 ? targets[0] : "";
      // Four completion kinds all become ListCompleted and three informational kinds all become
      // Info, so a client cannot tell those kinds apart.
      switch (status.GetStatus())
      {
        case StatusType.Completed:
        case StatusType.ListCompleted:
        case StatusType.InputListCompleted:
        case StatusType.EntryListCompleted:
          m_Request = ArchiveSvcRequest.ListCompleted;
          break;
        case StatusType.Progress:
          m_Request = ArchiveSvcRequest.Progress;
          break;
        case StatusType.Canceled:
          m_Request = ArchiveSvcRequest.Canceled;
          break;
        case StatusType.Info:
        case StatusType.Descriptionwarning:
        case StatusType.ModifiedGUDs:
          m_Request = ArchiveSvcRequest.Info;
          break;
        case StatusType.Error:
          m_Request = ArchiveSvcRequest.Error;
          break;
        case StatusType.AskOverwrite:
          m_Request = ArchiveSvcRequest.ConfirmOverwrite;
          break;
        case StatusType.AskReadArchive:
          m_Request = ArchiveSvcRequest.ConfirmReadArchive;
          break;
        case StatusType.AskEvent:
          m_Request = ArchiveSvcRequest.Confirm;
          break;
        case StatusType.AskNckVersionType:
          m_Request = ArchiveSvcRequest.ConfirmNcuVersion;
          break;
        case StatusType.AskNewAbsFile:
          m_Request = ArchiveSvcRequest.NewFilename;
          break;
        default:
          m_Request = ArchiveSvcRequest.NoRequest;
          break;
      }
    }

    public ArchiveSvcRequest Request { get { return m_Request; } }
    public int Percentage { get { return m_nPercentage; } }
    public string ArchiveItem { get { return m_sArchiveItem; } }
  }
}
