/*
 * Enumerations that name archive kinds, archive service request codes, the parts of a setup
 * archive and the phases reported to clients. The phase enum is the type of the notification
 * argument in the ArchiveSvcNotification delegate and of the Notification holder.
 */
using System;

namespace Siemens.Elsavel.Operate.Services
{
  #region Public enums

  /// <summary>
  /// Description for ArchiveType.
  /// </summary>
  public enum ArchiveType
  {
    Undefined = 0,
    Setup = 1,
    PlcUpgrade = 2,
    PaperTape = 3,
    User = 4,
    Other = 5
  };

  /// <summary>
  /// Description for ArchiveSvcRequest.
  /// </summary>
  public enum ArchiveSvcRequest
  {
    NoRequest = 0,
    ListCompleted = 1,
    Progress = 2,
    Canceled = 3,
    Info = 4,
    Error = 5,
    ConfirmOverwrite = 6,
    ConfirmReadArchive = 7,
    Confirm = 8,
    ConfirmNcuVersion = 9,
    NewFilename = 10
  };

  /// <summary>
  /// Description for SetupArchiveComponent.
  /// </summary>
  public enum SetupArchiveComponent
  {
    NotSpecified = 0,
    /// <summary>
    /// Members after NotSpecified take consecutive values, so Ncu is 1 and Hmi is 7; inserting a
    /// member here shifts every later value.
    /// </summary>
    Ncu,
    NcuAndCompensationData,
    Plc,
    CompileCycles,
    DrivesBinary,
    DrivesAscii,
    Hmi
  };

  /// <summary>
  /// Description for ArchiveSvcNotification.
  /// </summary>
  public enum ArchiveSvcNotificationType
  {
    Idle = 0,
    CreateArchiveInputList,
    CreateArchive,
    ReadArchive,
    ConvertArchive,
    ReadArchiveEntries,
    DeleteArchiveEntries,
    ProcessJobList
  };

  #endregion
}
