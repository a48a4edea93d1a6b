/*
 * Filters library element versions by major and minor number. A version string that LibraryVersion
 * can parse matches only when both its major and minor parts equal the stored pair, and its other
 * parts are not compared.
 */
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryModel;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased
{
  class DisplayVersionPredicate : ILibraryElementPredicate
  {
    private readonly int m_Major;
    private readonly int m_Minor;

    internal DisplayVersionPredicate(int major, int minor)
    {
      m_Major = major;
      m_Minor = minor;
    }

    internal DisplayVersionPredicate(LibraryDisplayVersion libraryDisplayVersion) :
      this(libraryDisplayVersion.Major, libraryDisplayVersion.Minor)
    {
    }

    public bool Matches(ISystemLibraryElement element, ISystemLibraryElementVersion version)
    {
      // A missing version, or one that cannot be parsed, never matches. The element argument is
      // not consulted.
      if (version == null)
        return false;
      if (!LibraryVersion.TryParse(version.Version, out LibraryVersion libraryVersion))
        return false;

      return libraryVersion.Major == m_Major && libraryVersion.Minor == m_Minor;
    }
  }
}
