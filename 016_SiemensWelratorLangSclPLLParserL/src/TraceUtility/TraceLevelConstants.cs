/*
 * Holds string constants for trace level names, the program-flow trace category and two trace
 * configuration file names; the level names are public, and the rest are internal to the assembly.
 */
namespace Siemens.Welrator.Lang.SclPLLParser.Logic.TraceUtility
{
    public sealed class TraceLevelConstants
    {
        internal const string CategoryProgramFlow = "Program WorkFlow";

        internal const string MetaTraceFile = "automation-commontrace-integrationdotnet-metainfo.xml";

        internal const string TraceSettingFile = "automation-tc-dc01-system-tracesettings.xml";

        public const string Error = "Error";

        public const string Warning = "Warning";

        public const string Info = "Info";

        public const string ApplicationInfo = "ApplicationInfo";

        public const string Debug = "Debug";

        private TraceLevelConstants()
        {
        }
    }
}
