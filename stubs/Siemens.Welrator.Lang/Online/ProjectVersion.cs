// Stand-in (part 014, online): the project (compatibility) version of the language toolbox, which its version utility makes from a version.
using System;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>A project version: major, minor, build and revision, one byte each from the highest.</summary>
    public enum ProjectVersion : uint
    {
        VersionWinAC2010SP3,
        VersionNotCompatible,
    }
}

namespace Siemens.Welrator.Lang.Toolbox
{
    public partial class ProjectVersionUtil
    {
        /// <summary>The project version of a version (each part one byte).</summary>
        public static Siemens.Welrator.PlcLanguages.BlockLogic.ProjectVersion ToProjectVersion(Version version)
        {
            return (Siemens.Welrator.PlcLanguages.BlockLogic.ProjectVersion)((uint)version.Major << 24 | (uint)version.Minor << 16
                | (uint)Math.Max(version.Build, 0) << 8 | (uint)Math.Max(version.Revision, 0));
        }
    }
}
