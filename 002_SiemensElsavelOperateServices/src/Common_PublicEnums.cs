namespace Siemens.Elsavel.Operate.Services
{
  #region Public enums

  /// <summary>
  /// Error numbers raised by the services.
  /// </summary>
  public enum NetApiErrorDefines
  {
    /// <summary>
    /// Each service uses its own block of numbers, for example 100000 for data and 180000 for
    /// trace, so a number identifies its source.
    /// </summary>
    DATASVC_SUBSCRIPTION_ACTIVE = 100000,
    DATASVC_SUBSCRIPTION_NOT_ACTIVE = 100001,
    ARCHIVESVC_GET_ENTRIES_TIMEOUT = 160000,
    ARCHIVE_NOTIFIER_CREATION_FAILED = 170000,
    ARCHIVE_NOTIFIER_BACKGROUNDWORKER_CREATION_FAILED = 170001,
    TRACE_DATA_RECORDER_SETUP_FAILED = 180000,
    TRACE_DATA_RECORDER_START_FAILED = 180001,
    TRACE_DATA_RECORDER_STOP_FAILED = 180002,
    TRACE_DATA_RECORDER_RESET_FAILED = 180003,
    AST_SVC_REQUEST_NOT_DEFINED = 190000
  };

  /// <summary>
  /// Priorities of a request.
  /// </summary>
  public enum SlPriority
  {
    /// <summary>
    /// Low and high priority occupy separate bits above 16 bits. Default is 0, so it adds no bit.
    /// </summary>
    lowPriority = 0x10000,
    defaultPriority = 0,
    highPriority = 0x20000
  };

  /// <summary>
  /// Timeouts of a request in milliseconds.
  /// </summary>
  public enum SlTimeout : uint
  {
    /// <summary>
    /// 20000 ms is 20 s and 200000 ms is 200 s. noTimeout is the largest uint, which is why the
    /// underlying type is uint.
    /// </summary>
    standardTimeout = 20000u,
    extendedTimeout = 200000u,
    noTimeout = 0xFFFFFFFFu
  };

  /// <summary>
  /// Update rates of a subscription in milliseconds.
  /// </summary>
  public enum SlUpdateRate
  {
    /// <summary>
    /// The entries are not in ascending order. 50 ms gives 20 updates per second and 10000 ms gives
    /// one every 10 s.
    /// </summary>
    highUpdateRate = 50,
    lowUpdateRate = 1000,
    standardUpdateRate = 200,
    veryLowUpdateRate = 10000
  };

  #endregion

  #region Internal enums

  /// <summary>
  /// Identifies the service that writes a log entry.
  /// </summary>
  internal enum SvcEnum
  {
    /// <summary>
    /// Numbers tag log entries by source. User sits at 250, apart from the built-in services.
    /// </summary>
    Logger = 1,
    AlarmSvc = 2,
    DataSvc = 3,
    DomainSvc = 4,
    FileSvc = 5,
    PiSvc = 6,
    InfraStruct = 7,
    LicenseSvc = 8,
    ArchiveSvc = 9,
    DrivesSvc = 10,
    TraceDataRecorder = 11,
    TripSvc = 12,
    ToolMngmntSvc = 13,
    User = 250
  };

  #endregion
}
