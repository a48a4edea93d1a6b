// Stands for the HMI host program (slsmhmihost) and its installation: a dummy process under that name, the installation
// paths in the registry and the resource service settings (slrs.ini) that the HMI infrastructure reads.
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace NcServices
{
    public static class HmiHost
    {
        public const string InstallKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Siemens\ELSAVEL\HMI sl";

        /// <summary>Installs the host in a temporary directory and starts a process named slsmhmihost (a copy of the
        /// system's sleep program) that runs until it is killed.</summary>
        public static Process Start(string language, string resolution)
        {
            string dir = Path.Combine(Path.GetTempPath(), "slsmhmihost-" + Process.GetCurrentProcess().Id);
            string cfg = Path.Combine(dir, "user/elsavel/hmi/cfg");
            Directory.CreateDirectory(cfg);
            File.WriteAllText(Path.Combine(cfg, "slrs.ini"), "[Global]\nLanguage=" + language + "\nDisplayResolution=" + resolution + "\n");
            Registry.SetValue(InstallKey, "AppPath", dir);
            Registry.SetValue(InstallKey, "AppDataPath", dir);
            string exe = Path.Combine(dir, "slsmhmihost");
            if (!File.Exists(exe))
                File.Copy("/bin/sleep", exe);
            return Process.Start(new ProcessStartInfo(exe, "86400") { UseShellExecute = false });
        }
    }
}
