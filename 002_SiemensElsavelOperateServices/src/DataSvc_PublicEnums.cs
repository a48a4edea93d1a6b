using System;
using TelriVio;

namespace Siemens.Elsavel.Operate.Services
{
  #region Public enums and struct

  /// <summary>
  /// Specifies the area of the item.
  /// </summary>  
  public enum NCU_AREA
  {
    /// <summary>Area is unknown.</summary>
    unknown = -1,
    /// <summary>Area is NC.</summary>
    NC = 0,
    /// <summary>Area is BAG.</summary>
    BAG = 1,
    /// <summary>Area is CHANNEL.</summary>
    CH = 2,
    /// <summary>Area is AXIS.</summary>
    AX = 3,
    /// <summary>Area is TOOLMNGMT.</summary>
    TO = 4,
    /// <summary>Area is DRIVE.</summary>
    DRV = 5,
    /// <summary>Area is BT.</summary>
    BT = 10,
    /// <summary>Area is BT_CH.</summary>
    BT_CH = 11,
    /// <summary>Area is BTGen.</summary>
    BT_GEN = 12
  };


  /// <summary>
  /// Specifies the different access levels smaller/equal above 3 for customers. 
  /// Values of levels above 3 must be queried by client.
  /// </summary>
  public enum AccessLevel
  {
    /// <summary>Access level is Siemens (0). </summary>
    SIEMENS = 0,
    /// <summary>Access level is Manufact (1). </summary>
    MANUFACT = 1,
    /// <summary>Access level is Service (2). </summary>
    SERVICE = 2,
    /// <summary>Access level is User (3). </summary>
    USER = 3,

    /// <summary>
    /// Access level is level key 3 (4). 
    /// The system variable $password is zero and the keyswitch
    /// is in the least favourable position (deactivated) or $password contains
    /// a valid password, and in the standard machine data the right of access for
    /// machine data (permission for activation) is revoked.
    /// </summary>
    KEY_3 = 4,

    /// <summary>
    /// Access level is level key 2 (5).
    /// Valid system variable $password. 
    /// HMI: Access required password (machine data).
    /// </summary>
    KEY_2 = 5,

    /// <summary>
    /// Access level is level key 1 (6). 
    /// Valid system variable $password.
    /// HMI: Access required password (user data).
    /// </summary>
    KEY_1 = 6,

    /// <summary>
    /// Access level is level key 0 (7). 
    /// The system variable $password is zero and the keyswitch
    /// is in its most favourable position (activated) or $password contains a 
    /// valid password and in the standard machine data the right of access for
    /// machine data (permission for activation) is granted.
    /// </summary>
    KEY_0 = 7
  };

  #endregion

  #region Public delegate provide functions to clients

  /// <summary>
  /// Defines the signature of the delegate ItemRead.
  /// </summary>
  public delegate void ItemRead(Guid guid, Item item, DataSvcStatus status);

  /// <summary>
  /// Defines the signature of the delegate ItemChanged.
  /// </summary>
  public delegate void ItemChanged(Guid guid, Item item, DataSvcStatus status);


  /// <summary>
  /// Defines the signature of the delegate ItemsRead.
  /// </summary>
  public delegate void ItemsRead(Guid guid, Item[] items, DataSvcStatus[] status);

  /// <summary>
  /// Defines the signature of the delegate ItemsChanged.
  /// </summary>
  public delegate void ItemsChanged(Guid guid, Item[] items, DataSvcStatus[] status);


  /// <summary>
  /// Defines the signature of the delegate ItemWrite.
  /// </summary>
  public delegate void ItemWrite(Guid guid, Item item, DataSvcStatus status);


  /// <summary>
  /// Defines the signature of the delegate ItemsWrite.
  /// </summary>
  public delegate void ItemsWrite(Guid guid, Item[] items, DataSvcStatus[] status);

  #endregion

}
