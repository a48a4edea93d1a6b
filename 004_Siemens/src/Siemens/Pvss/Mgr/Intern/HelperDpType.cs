/*
 * Widens a type id to uint and tests whether a type name marks an internal type by its leading
 * underscore.
 */
namespace Siemens.Pvss.Mgr.Intern
{
  using System;
  using Siemens.Pvss.Types;

  internal class HelperDpType
  {
    internal static uint getNumber (Int16 typeId)
    {
      // Negative ids wrap, so -1 becomes 4294967295.
      return (uint)typeId;
    }

    internal static bool IsInternal (string nameDpType)
    {
      // An empty name throws IndexOutOfRangeException.
      return '_' == nameDpType[0];
    }
  }
}
