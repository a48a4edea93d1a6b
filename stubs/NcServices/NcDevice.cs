// Stands for the NC device (NCU) with its native HMI service libraries: an in-process simulator holding the device's state.
using System;
using System.Collections.Generic;

namespace NcServices
{
    /// <summary>The one NC device of this process and its services.</summary>
    public static partial class NcDevice
    {
        public static readonly VariableStore Variables = new VariableStore();
        public static readonly PiService Pi = new PiService();

        /// <summary>Path of the option word that holds the HMI function options.</summary>
        public const string OptionWord = "/NC/_N_NC_TEA_ACX/$ON_HMI_FUNCTION_MASK[1]";
    }

    /// <summary>Error codes of the device, as numbers of the data access error list.</summary>
    public static class NcError
    {
        public const int None = 0;
        public const int NotFound = 5;
        public const int AccessDenied = 6;
        public const int WrongType = 7;
        public const int Busy = 8;
        public const int Failed = 9;
    }

    /// <summary>The NC and PLC variables with change notification.</summary>
    public class VariableStore
    {
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly List<KeyValuePair<string, Action<string, object>>> m_Listeners = new List<KeyValuePair<string, Action<string, object>>>();
        private readonly object m_Lock = new object();

        public VariableStore()
        {
            m_Values[NcDevice.OptionWord] = 0UL;
            m_Values["/nc/connect_state"] = 30;
            m_Values["/plc/connect_state"] = 30;
            m_Values["/Nck/Configuration/accessLevel"] = 7;
            m_Values["/bag/state/opmode"] = 0;
            m_Values["/Plc/EB0"] = 0;
            m_Values["DB19.DBB22"] = 1;
            m_Values["/Hmi/CurrentLanguage"] = "eng";
            m_Values["/Hmi/CurrentResolution"] = "640x480";
            m_Values["/Channel/State/actProgram"] = "";
            for (int i = 0; i < 10; i++)
                m_Values["/Channel/Parameter/R[" + i + "]"] = 0.0;
        }

        /// <summary>Reads a variable; returns an NcError code.</summary>
        public int Read(string path, out object value)
        {
            lock (m_Lock)
                return m_Values.TryGetValue(path ?? "", out value) ? NcError.None : NcError.NotFound;
        }

        /// <summary>Writes a variable and notifies its listeners; the option word needs an NC login.</summary>
        public int Write(string path, object value)
        {
            List<Action<string, object>> notify = new List<Action<string, object>>();
            lock (m_Lock)
            {
                if (!m_Values.ContainsKey(path ?? ""))
                    return NcError.NotFound;
                if (string.Equals(path, NcDevice.OptionWord, StringComparison.OrdinalIgnoreCase) && !NcDevice.Pi.LoggedIn)
                    return NcError.AccessDenied;
                object old = m_Values[path];
                if (old != null && value != null && old.GetType() != value.GetType())
                {
                    try { value = Convert.ChangeType(value, old.GetType(), System.Globalization.CultureInfo.InvariantCulture); }
                    catch (Exception) { return NcError.WrongType; }
                }
                m_Values[path] = value;
                foreach (var l in m_Listeners)
                    if (string.Equals(l.Key, path, StringComparison.OrdinalIgnoreCase))
                        notify.Add(l.Value);
            }
            foreach (var n in notify)
                n(path, value);
            return NcError.None;
        }

        /// <summary>All variable paths.</summary>
        public string[] Paths()
        {
            lock (m_Lock)
                return new List<string>(m_Values.Keys).ToArray();
        }

        /// <summary>Sets a variable at the device itself (commissioning), as the NC's own side does.</summary>
        public void Preset(string path, object value)
        {
            lock (m_Lock)
                m_Values[path] = value;
        }

        /// <summary>Calls listener with the current value and on each change of the path.</summary>
        public int Advise(string path, Action<string, object> listener)
        {
            object value;
            lock (m_Lock)
            {
                if (!m_Values.TryGetValue(path ?? "", out value))
                    return NcError.NotFound;
                m_Listeners.Add(new KeyValuePair<string, Action<string, object>>(path, listener));
            }
            listener(path, value);
            return NcError.None;
        }

        public void Unadvise(Action<string, object> listener)
        {
            lock (m_Lock)
                m_Listeners.RemoveAll(l => l.Value == listener);
        }
    }

    /// <summary>The PI (program invocation) commands the NC has run, and the NC login.</summary>
    public class PiService
    {
        public readonly List<string> Log = new List<string>();

        /// <summary>True after a login with the NC password; the device knows no password, so this stays false.</summary>
        public bool LoggedIn { get; private set; }

        /// <summary>Runs a PI command given as [path, program instance, arguments..., service name].</summary>
        public int Start(string[] args)
        {
            if (args == null || args.Length < 2)
                return NcError.Failed;
            string service = args[args.Length - 1];
            lock (Log)
                Log.Add("START " + string.Join(" ", args));
            if (service == "_N_LOGIN_")
                return NcError.AccessDenied;
            if (service == "_N_LOGOUT")
                LoggedIn = false;
            return NcError.None;
        }

        public int StartBinary(string command, byte[] data)
        {
            lock (Log)
                Log.Add("BINARY " + command + " " + BitConverter.ToString(data ?? new byte[0]));
            return string.IsNullOrEmpty(command) ? NcError.Failed : NcError.None;
        }

        public int Stop(string command)
        {
            lock (Log)
                Log.Add("STOP " + command);
            return string.IsNullOrEmpty(command) ? NcError.Failed : NcError.None;
        }

        public int PlcMemoryReset()
        {
            lock (Log)
                Log.Add("PLC MEMORY RESET");
            return NcError.None;
        }
    }
}
