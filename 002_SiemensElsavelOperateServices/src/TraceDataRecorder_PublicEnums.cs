namespace Siemens.Elsavel.Operate.Services
{
  #region Public enums

  /// <summary>
  /// Options for the recorded trace data.
  /// </summary>
  public enum TraceDataOptions
  {
    /// <summary>
    /// Values act as bits. 3 is IncludeHeader (1) combined with IncludeSignalDefinition (2).
    /// </summary>
    None = 0,
    IncludeHeader = 1,
    IncludeSignalDefinition = 2,
    IncludeHeaderAndSignalDefinition = 3
  };

  /// <summary>
  /// States of the trace data recorder.
  /// </summary>
  public enum TraceDataRecorderState
  {
    /// <summary>
    /// WaitingForTrigger lies between Stopped and Recording, so a start does not always record at
    /// once.
    /// </summary>
    Stopped = 0,
    WaitingForTrigger = 1,
    Recording = 2
  };

  #endregion

  #region Public delegates

  /// <summary>
  /// Defines the signature of the delegate DataCollectionAborted.
  /// </summary>
  public delegate void DataCollectionAborted(TraceDataRecorderError error);

  /// <summary>
  /// Defines the signature of the delegate DataCollectionCompleted.
  /// </summary>
  public delegate void DataCollectionCompleted();

  /// <summary>
  /// Defines the signature of the delegate NewBinaryData.
  /// </summary>
  public delegate void NewBinaryData(TraceDataRecorderBinData DataBin);

  /// <summary>
  /// Defines the signature of the delegate NewXmlData.
  /// </summary>
  public delegate void NewXmlData(string DataXml);

  /// <summary>
  /// Defines the signature of the delegate StateChanged.
  /// </summary>
  public delegate void StateChanged(TraceDataRecorderState state);

  #endregion
}
