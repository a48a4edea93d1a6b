// Stands for the HMI host program (slsmhmihost) and its installation: a dummy process under that name, the installation
// paths in the registry and the resource service settings (slrs.ini) that the HMI infrastructure reads; the host publishes
// its language and resolution as the HMI items, and the system manager ends or restarts it.
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace NcServices
{
    public static class HmiHost
    {
        public const string InstallKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Siemens\ELSAVEL\HMI sl";
        private static Process s_Process;
        private static string s_Language, s_Resolution;

        /// <summary>Installs the host in a temporary directory, publishes its language and resolution as the HMI items
        /// and starts a process named slsmhmihost (a copy of the system's sleep program) that runs until it is ended.</summary>
        public static Process Start(string language, string resolution)
        {
            string dir = Path.Combine(Path.GetTempPath(), "slsmhmihost-" + Process.GetCurrentProcess().Id);
            string cfg = Path.Combine(dir, "user/elsavel/hmi/cfg");
            Directory.CreateDirectory(cfg);
            File.WriteAllText(Path.Combine(cfg, "slrs.ini"), "[Global]\nLanguage=" + language + "\nDisplayResolution=" + resolution + "\n");
            Registry.SetValue(InstallKey, "AppPath", dir);
            Registry.SetValue(InstallKey, "AppDataPath", dir);
            s_Language = language;
            s_Resolution = resolution;
            NcDevice.Variables.Write("/Hmi/CurrentLanguage", language);
            NcDevice.Variables.Write("/Hmi/CurrentResolution", resolution);
            string exe = Path.Combine(dir, "slsmhmihost");
            if (!File.Exists(exe))
                File.Copy("/bin/sleep", exe);
            return s_Process = Process.Start(new ProcessStartInfo(exe, "86400") { UseShellExecute = false });
        }

        /// <summary>Ends the host program when it runs.</summary>
        public static void Stop()
        {
            Process p = s_Process;
            s_Process = null;
            if (p != null && !p.HasExited)
            {
                p.Kill();
                p.WaitForExit();
            }
        }

        /// <summary>Ends the host program and starts it again with its language and resolution.</summary>
        public static void Restart()
        {
            Stop();
            if (s_Language != null)
                Start(s_Language, s_Resolution);
        }
    }
}
