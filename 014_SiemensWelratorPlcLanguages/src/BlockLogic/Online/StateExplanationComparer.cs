using System;
using Siemens.Welrator.PlcLanguages.Online;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
  internal static class StateExplanationComparer
  {
    /// <summary>
    ///   Compares the versions and translates the result to a compatible <see cref="CompareStateExplanation" />.
    /// </summary>
    /// <remarks>
    ///   <para>
    ///     This is a stateless, thread-safe static method.
    ///   </para>
    /// </remarks>
    /// <param name="offline">The version on offline side.</param>
    /// <param name="online">The version on online side.</param>
    /// <returns>The compatible <see cref="CompareStateExplanation" />.</returns>
    public static CompareStateExplanation CalculateCompareStateExplanation(Version offline, Version online)
    {
      // A missing version on either side gives Unknown, never an exception.
      if (offline == null || online == null)
      {
        return CompareStateExplanation.Unknown;
      }

      // A major part of zero on either side also counts as unknown.
      if (offline.Major == 0 ||
          online.Major == 0)
      {
        return CompareStateExplanation.Unknown;
      }

      // compare on major, minor, build level; an undefined build part counts as 0
      offline = new Version(offline.Major, offline.Minor, Math.Max(offline.Build, 0));
      online = new Version(online.Major, online.Minor, Math.Max(online.Build, 0));

      // The cases rely on CompareTo returning exactly -1, 0 or 1; any other value reaches the
      // default branch and throws.
      switch (offline.CompareTo(online))
      {
        case -1:
          return CompareStateExplanation.OfflineLessThanOnline;
        case 0:
          return CompareStateExplanation.OfflineEqualToOnline;
        case 1:
          return CompareStateExplanation.OfflineGreaterThanOnline;
        default:
          throw new InvalidOperationException(
                                              "compare of compatibility versions online and offline has unexpected result.");
      }
    }
  }
}
