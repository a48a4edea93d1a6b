/*
 * Orders display version strings by delegating each comparison to
 * LcsResourceManager.CompareDisplayVersions.
 */
using System.Collections.Generic;

using Siemens.Welrator.PlcLanguages.BlockLogic;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService
{
  class LibVersionComparer : IComparer<string>
  {
    public int Compare(string x, string y)
    {
      return LcsResourceManager.CompareDisplayVersions(x, y);
    }
  }
}
