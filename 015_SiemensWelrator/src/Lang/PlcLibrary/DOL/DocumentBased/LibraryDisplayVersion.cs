/*
 * Parses display versions of the form V<major>.<minor>, such as V2.3, into two integers and
 * formats them back the same way.
 */
using System;
using System.Text.RegularExpressions;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased
{
  class LibraryDisplayVersion
  {
    /// <summary>
    /// Requires a capital V and two decimal parts, with no leading zeros except a lone 0. V1.0 and
    /// V10.2 match, while V01.2, v1.2 and V1.2.3 do not.
    /// </summary>
    private static readonly Regex s_VersionRegex = new Regex(@"^V(0|[1-9][0-9]*)\.(0|[1-9][0-9]*)$",
      RegexOptions.Compiled);

    internal int Major { get; }
    internal int Minor { get; }

    internal LibraryDisplayVersion(int major, int minor)
    {
      Major = major;
      Minor = minor;
    }

    internal static bool TryParse(string version, out LibraryDisplayVersion libraryVersion)
    {
      libraryVersion = null;
      if (version == null)
        return false;
      Match match = s_VersionRegex.Match(version);
      if (!match.Success)
        return false;
      // The regex guarantees digits, so parsing fails only when a part overflows int, as in
      // V99999999999.0.
      if (!int.TryParse(match.Groups[1].Value, out int major))
        return false;
      if (!int.TryParse(match.Groups[2].Value, out int minor))
        return false;
      libraryVersion = new LibraryDisplayVersion(major, minor);
      return true;
    }

    internal static LibraryDisplayVersion Parse(string version)
    {
      if (TryParse(version, out LibraryDisplayVersion lv))
        return lv;

      throw new ArgumentException(@"The version string cannot be parsed.", nameof(version));
    }

    public override string ToString()
    {
      return $"V{Major}.{Minor}";
    }
  }
}
