using System;

namespace Siemens.Elsavel.Operate.Services
{
  /// <summary>
  /// Access rights of a node: the access level each operation needs.
  /// The controller keeps them as a mask string of five digits, one access level each for
  /// read, write, execute, list and delete, in that order.
  /// </summary>
  public class ControlAccessRights
  {
    private const int RIGHTS = 5;

    /// <summary>All operations allowed at every access level.</summary>
    public ControlAccessRights()
    {
      Read = Write = Execute = List = Delete = AccessLevel.KEY_0;
    }

    /// <summary>Rights of a node from the controller's access mask string.</summary>
    public ControlAccessRights(Node node, string accessMask)
      : this()
    {
      if (accessMask == null || accessMask.Length < RIGHTS)
        return;
      Read = Level(accessMask[0]);
      Write = Level(accessMask[1]);
      Execute = Level(accessMask[2]);
      List = Level(accessMask[3]);
      Delete = Level(accessMask[4]);
    }

    public AccessLevel Read { get; set; }
    public AccessLevel Write { get; set; }
    public AccessLevel Execute { get; set; }
    public AccessLevel List { get; set; }
    public AccessLevel Delete { get; set; }

    /// <summary>The controller's access mask string of these rights.</summary>
    public string ToSlAccessMaskString()
    {
      return "" + (int)Read + (int)Write + (int)Execute + (int)List + (int)Delete;
    }

    private static AccessLevel Level(char c)
    {
      return (AccessLevel)(c - '0');
    }
  }
}
