// Stand-in: the manager framework's process-wide settings (command line, languages, manager info) and verbose tracing switches.
using System;

namespace Siemens.Pvss.Mgr
{
    public partial class CmdLineArgs
    {
        /// <summary>The program's name (with its extension); the shortened form is without.</summary>
        public static string s_Argv0Full = System.IO.Path.GetFileName(Environment.GetCommandLineArgs()[0]);
        public static string s_Argv0Shortened = System.IO.Path.GetFileNameWithoutExtension(Environment.GetCommandLineArgs()[0]);
        public static bool s_CacheNoCmdDef = false;
        public static bool s_IsLibraryImport = false;
    }
    public partial class Trc_
    {
        public enum eMod { Sys, Dp, Cns }
        public static bool s_Verbose;
        /// <summary>The trace extension when verbose tracing of the module is on, else null.</summary>
        public static TrcExt IsVer2(eMod mod) { return s_Verbose ? new TrcExt() : null; }
        public static void VerWithStack(eMod mod, string format, params object[] args) { if (s_Verbose) TrcWrp.Write("VER", string.Format(format, args)); }
    }
}
namespace Siemens.Pvss.Mgr.Mngr
{
    public partial class LanguageDef
    {
        public static string[] s_ArrDotNetLocale = { "en-US", "de-DE" };
        public static int s_NumberOfLanguages = 2;
        public static LanguageDef[] s_ArrProject = new LanguageDef[0];
    }
    public partial class ManagerInfo
    {
        public ProjectInfo ProjectCurrent = new ProjectInfo(string.Empty);
        public static ManagerInfo s_OnInit = new ManagerInfo();
    }
}
