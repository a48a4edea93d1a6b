// Stand-in for the engineering host framework (Siemens.Automation.Basics): the installation directories of the host.
using System;
using System.IO;

namespace Siemens.Automation.Basics
{
    public static partial class PlatformEnvironment
    {
        private static string s_RootDirectory;
        private static string s_MetaDirectory;

        /// <summary>The installation root, ending in a separator; by default the directory of the running program.</summary>
        public static string RootDirectory
        {
            get { return s_RootDirectory ?? (AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + Path.DirectorySeparatorChar); }
            set { s_RootDirectory = value; }
        }

        /// <summary>The meta data directory: "Meta" and a separator under the root.</summary>
        public static string MetaDirectory
        {
            get { return s_MetaDirectory ?? (RootDirectory + "Meta" + Path.DirectorySeparatorChar); }
            set { s_MetaDirectory = value; }
        }
    }
}
