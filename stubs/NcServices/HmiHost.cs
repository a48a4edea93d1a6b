// Stands for the HMI host program (slsmhmihost) whose process the HMI infrastructure waits for: a dummy process under that name.
using System;
using System.Diagnostics;
using System.IO;

namespace NcServices
{
    public static class HmiHost
    {
        /// <summary>Starts a process named slsmhmihost (a copy of the system's sleep program) that runs until it is killed.</summary>
        public static Process Start()
        {
            string dir = Path.Combine(Path.GetTempPath(), "slsmhmihost-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(dir);
            string exe = Path.Combine(dir, "slsmhmihost");
            if (!File.Exists(exe))
                File.Copy("/bin/sleep", exe);
            return Process.Start(new ProcessStartInfo(exe, "86400") { UseShellExecute = false });
        }
    }
}
