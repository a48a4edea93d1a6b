namespace Siemens.Elsavel.Operate.Services
{
  #region Public structs

  /// <summary>
  /// Holds the screen resolution.
  /// </summary>
  public struct ScreenResolution
  {
    /// <summary>
    /// Horizontal and vertical size of the screen, in pixels.
    /// </summary>
    public int X;
    public int Y;
  }

  #endregion

  #region Public delegates

  /// <summary>
  /// Defines the signature of the delegate AccessLevelChanged.
  /// </summary>
  public delegate void AccessLevelChanged(AccessLevel level);

  /// <summary>
  /// Defines the signature of the delegate ChannelNumberChanged.
  /// </summary>
  public delegate void ChannelNumberChanged(int channelNo);

  /// <summary>
  /// Defines the signature of the delegate ControlConnectionStateChanged.
  /// </summary>
  public delegate void ControlConnectionStateChanged(bool ncuConnected, bool plcConnected);

  /// <summary>
  /// Defines the signature of the delegate LanguageChanged.
  /// </summary>
  public delegate void LanguageChanged(string language);

  /// <summary>
  /// Defines the signature of the delegate OperateStateChanged.
  /// </summary>
  public delegate void OperateStateChanged(bool active);

  /// <summary>
  /// Defines the signature of the delegate ResolutionChanged.
  /// </summary>
  public delegate void ResolutionChanged(ScreenResolution resolution);

  #endregion
}
