// Stand-in for the panels' runtimes and simulators installed on this machine (outside programs, not rebuilt; plain): installing puts into a folder one program for each runtime process, registered under the ProgIDs the plug-in looks for (the machine's registry; under Mono at MONO_REGISTRY_PATH when that is set); a started program records its command line in <folder>/runtime.log and runs its runtime process (of that name) until it is ended (at most half a minute).
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace Siemens.Welrator.Hmi.Host
{
    public static class RuntimeInstallation
    {
        /// <summary>The process name of each program and the ProgIDs it is registered under ({0}: the version of the basic panels' runtime).</summary>
        private static readonly string[][] s_Programs =
        {
            new[] { "HmiRtm", "WelratorHMI.CoRtHmiRTm" },
            new[] { "HmiRTmSim", "WelratorHMI.CoRtHmiRTmSim.Document" },
            new[] { "HmiSRT", "SiemensHMI.TIA.HmiSrtLoader.{0}" },
            new[] { "HmiIlRt", "HmiIlRt" },
        };

        /// <summary>The script debugger's class id, registered with the runtimes.</summary>
        private const string s_ScriptDebugger = "{834128A2-51F4-11D0-8F20-00805F2CD064}";

        public static void Install(string folder, string version)
        {
            folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(folder);
            foreach (string[] program in s_Programs)
            {
                string binary = Path.Combine(folder, program[0]), launcher = binary + ".run";
                File.Copy("/bin/sleep", binary, true);
                File.WriteAllText(launcher, "#!/bin/sh\necho \"" + program[0] + " $*\" >> \"" + Path.Combine(folder, "runtime.log") + "\"\n(PATH=\"" + folder + ":$PATH\" exec " + program[0] + " 30) &\n"
                                            + "trap 'kill -KILL $!' INT TERM HUP\nwait $!\n");
                Process.Start("chmod", "+x \"" + launcher + "\"").WaitForExit();
                for (int i = 1; i < program.Length; i++)
                {
                    Register(string.Format(program[i], version), launcher);
                }
            }
            Registry.SetValue(Registry.ClassesRoot.Name + "\\CLSID\\" + s_ScriptDebugger + "\\LocalServer32", string.Empty, Path.Combine(folder, "HmiRtm.run"));
        }

        private static void Register(string progId, string program)
        {
            string clsid = "{" + new Guid(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(progId))) + "}";
            Registry.SetValue(Registry.ClassesRoot.Name + "\\" + progId + "\\CLSID", string.Empty, clsid);
            Registry.SetValue(Registry.ClassesRoot.Name + "\\CLSID\\" + clsid + "\\LocalServer32", string.Empty, program);
        }

        /// <summary>The program registered under a ProgID; null when none is.</summary>
        public static string ProgramOf(string progId)
        {
            string clsid = Registry.GetValue(Registry.ClassesRoot.Name + "\\" + progId + "\\CLSID", string.Empty, null) as string;
            return clsid == null ? null : Registry.GetValue(Registry.ClassesRoot.Name + "\\CLSID\\" + clsid + "\\LocalServer32", string.Empty, null) as string;
        }

        /// <summary>The command lines the installed programs were started with, in order.</summary>
        public static string[] Started(string folder)
        {
            string log = Path.Combine(folder, "runtime.log");
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }
    }
}
