using System;

namespace Siemens.Elsavel.Operate.Services
{
  #region Public delegates

  /// <summary>
  /// Defines the signature of the delegate ArchiveSvcActionCompleted.
  /// </summary>
  public delegate void ArchiveSvcActionCompleted(Guid guid, ArchiveSvcStatus status);

  /// <summary>
  /// Defines the signature of the delegate ArchiveSvcActionCanceled.
  /// </summary>
  public delegate void ArchiveSvcActionCanceled(Guid guid);

  /// <summary>
  /// Defines the signature of the delegate ArchiveSvcNotification.
  /// </summary>
  public delegate void ArchiveSvcNotification(Guid guid, ArchiveSvcNotificationType notification, bool active, string info);

  /// <summary>
  /// Defines the signature of the delegate ArchiveSvcStatusChanged.
  /// </summary>
  public delegate void ArchiveSvcStatusChanged(Guid guid, ArchiveSvcStatus status, ref bool confirm);

  /// <summary>
  ///  Defines the signature of the delegate ArchiveSvcActionProgress.
  /// </summary>
  public delegate void ArchiveSvcActionProgress(Guid guid, int percentage, string archiveItem);

  #endregion
}
