// Stand-in for the device maintenance tool's automation interface and its installation (a device-side tool): plain, it records each command it is given.
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Transfer
{
    public delegate void ProSaveEvSetProgressHandler(string command, int value);

    public delegate void ProSaveEvSetDlgTextHandler(string command, string text);

    public delegate void ProSaveEvExecCmdFinishedHandler(string command, string result);

    /// <summary>The maintenance tool's command interface.</summary>
    public partial interface IProSaveAutomationEx
    {
        event ProSaveEvSetProgressHandler EvSetProgress;

        event ProSaveEvSetDlgTextHandler EvSetDlgText;

        event ProSaveEvExecCmdFinishedHandler EvExecCmdFinished;

        bool ReinitializeXmlConfigFiles(string folder);

        bool IsCmdSupported(string deviceType, string command, ref object result);

        bool SetUIMode(int mode);

        bool ExecuteCmd(string deviceType, string command, string deviceLink, string deviceParameter, string additionalParameter,
            int silent, ref object languageId, ref object error, ref object reserved);

        bool GetLastError(ref object lastError, ref object errorCode, ref object internalErrorCode);
    }

    /// <summary>
    /// The maintenance tool: answers the commands it knows (BACKUP, RESTORE, ADDON, OSUPDATE) as done for a device
    /// type it is given (LICENSE, the transfer of licence keys, is always refused), reports progress and the finish through its events, and keeps what it ran in <see cref="Journal"/>.
    /// </summary>
    public partial class ProSaveAutomationExClass : ProSaveAutomationEx
    {
        private static readonly string[] s_Commands = { "BACKUP", "RESTORE", "LICENSE", "ADDON", "OSUPDATE" };

        /// <summary>Every command run, as "command|deviceType|deviceLink|deviceParameter|additionalParameter".</summary>
        public static readonly List<string> Journal = new List<string>();

        private string m_lastError = string.Empty;
        private uint m_lastErrorCode = 1u;

        public event ProSaveEvSetProgressHandler EvSetProgress;

        public event ProSaveEvSetDlgTextHandler EvSetDlgText;

        public event ProSaveEvExecCmdFinishedHandler EvExecCmdFinished;

        public string ConfigFolder { get; private set; }

        public int UIMode { get; private set; }

        public bool ReinitializeXmlConfigFiles(string folder)
        {
            ConfigFolder = folder;
            return !string.IsNullOrEmpty(folder);
        }

        public bool IsCmdSupported(string deviceType, string command, ref object result)
        {
            bool supported = !string.IsNullOrEmpty(deviceType) && System.Array.IndexOf(s_Commands, command) >= 0;
            result = supported ? string.Empty : "Command " + command + " is not supported for " + deviceType;
            return supported;
        }

        public bool SetUIMode(int mode)
        {
            UIMode = mode;
            return true;
        }

        public bool ExecuteCmd(string deviceType, string command, string deviceLink, string deviceParameter, string additionalParameter,
            int silent, ref object languageId, ref object error, ref object reserved)
        {
            object unused = null;
            if (!IsCmdSupported(deviceType, command, ref unused))
            {
                m_lastError = (string)unused;
                m_lastErrorCode = 2u;
                error = m_lastError;
                return false;
            }
            lock (Journal)
            {
                Journal.Add(command + "|" + deviceType + "|" + deviceLink + "|" + deviceParameter + "|" + additionalParameter);
            }
            if (command == "LICENSE")
            {
                // Licence keys are never transferred by the stand-in: the licence side always refuses.
                m_lastError = "No licence key can be transferred";
                m_lastErrorCode = 3u;
                error = m_lastError;
                EvExecCmdFinished?.Invoke(command, m_lastError);
                return false;
            }
            EvSetDlgText?.Invoke(command, command + " " + deviceType);
            EvSetProgress?.Invoke(command, 100);
            m_lastError = string.Empty;
            m_lastErrorCode = 1u;
            EvExecCmdFinished?.Invoke(command, "OK");
            return true;
        }

        public bool GetLastError(ref object lastError, ref object errorCode, ref object internalErrorCode)
        {
            lastError = m_lastError;
            errorCode = m_lastErrorCode;
            internalErrorCode = 0u;
            return true;
        }
    }
}

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// The installation of the maintenance tool on this machine: its folder (with the tool's program) registered where the
    /// HMI plug-in looks for it (the machine's registry; under Mono at MONO_REGISTRY_PATH when that is set).
    /// </summary>
    public static partial class ProSaveInstallation
    {
        public const string Key = "SOFTWARE\\Wow6432Node\\Siemens\\Shared Tools\\PTProSave";

        public static void Install(string folder)
        {
            System.IO.Directory.CreateDirectory(folder);
            System.IO.File.WriteAllText(System.IO.Path.Combine(folder, "PTProSave.exe"), "maintenance tool stand-in: its commands run in ProSaveAutomationExClass");
            Microsoft.Win32.Registry.SetValue(Microsoft.Win32.Registry.LocalMachine.Name + "\\" + Key, "Path", folder);
        }

        public static void Uninstall()
        {
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(Key, false);
        }
    }

    /// <summary>The tool's interface under the name of its automation library.</summary>
    public partial interface ProSaveAutomationEx : IProSaveAutomationEx
    {
    }
}
