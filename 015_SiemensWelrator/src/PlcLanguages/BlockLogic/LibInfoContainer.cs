/*
 * Holds five values set once by the constructor and exposed through get-only properties, so none
 * of them can be reassigned afterwards.
 */
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal sealed class LibInfoContainer
    {
        public LibInfoContainer(string path, IDictionary<int, List<int>> displayVersion, string contentFileName, int versionExtension, Guid genGuid)
        {
            this.Path = path;
            // Stores the caller's dictionary itself, not a copy, so later edits to it or its lists
            // show through DisplayVersion.
            this.DisplayVersion = displayVersion;
            this.ContentFileName = contentFileName;
            this.VersionExtension = versionExtension;
            this.GenGuid = genGuid;
        }

        public string Path { get; }
        public IDictionary<int, List<int>> DisplayVersion { get; }
        public string ContentFileName { get; }
        public int VersionExtension { get; }
        public Guid GenGuid { get; }
    }
}
